namespace GarneLio.GTD.DataAccessLayer.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("XMLFiles\\")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string XMLDirectory {
            get {
                return ((string)(this["XMLDirectory"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\\\fileserver.example\\FS\\allg\\21342\\GTD\\NextGTD\\")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string DebugXMLDirectory {
            get {
                return ((string)(this["DebugXMLDirectory"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("enginetypes.xml")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string EngineTypesXMLFile {
            get {
                return ((string)(this["EngineTypesXMLFile"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("engines.xml")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string EnginesXMLFile {
            get {
                return ((string)(this["EnginesXMLFile"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("remainders.xml")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string RemaindersXMLFile {
            get {
                return ((string)(this["RemaindersXMLFile"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("scavengeaircoolers.xml")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string ScavengeAirCoolersXMLFile {
            get {
                return ((string)(this["ScavengeAirCoolersXMLFile"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("turbochargers.xml")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string TurboChargersXMLFile {
            get {
                return ((string)(this["TurboChargersXMLFile"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("enginecylinders.xml")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string EngineCylindersXMLFile {
            get {
                return ((string)(this["EngineCylindersXMLFile"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("turbochargerfields.xml")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string TurboChargerFieldsXMLFile {
            get {
                return ((string)(this["TurboChargerFieldsXMLFile"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("restrictedareas.xml")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string RestrictedAreasXMLFile {
            get {
                return ((string)(this["RestrictedAreasXMLFile"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("whrbypass.xml")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string WhrBypass {
            get {
                return ((string)(this["WhrBypass"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("r1PerformanceData.xml")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string R1PerformanceDataXMLFile {
            get {
                return ((string)(this["R1PerformanceDataXMLFile"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("auxiliaryblowers.xml")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string AuxiliaryBlowersXMLFile {
            get {
                return ((string)(this["AuxiliaryBlowersXMLFile"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("steamturbines.xml")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string SteamTurbinesXMLFile {
            get {
                return ((string)(this["SteamTurbinesXMLFile"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("powerturbines.xml")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string PowerTurbinesXMLFile {
            get {
                return ((string)(this["PowerTurbinesXMLFile"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("turbochargerselections.xml")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string TurboChargerSelectionsXMLFile {
            get {
                return ((string)(this["TurboChargerSelectionsXMLFile"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("scavengeaircoolerselections.xml")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string ScavengeAirCoolerSelectionsXMLFile {
            get {
                return ((string)(this["ScavengeAirCoolerSelectionsXMLFile"]));
            }
        }
    }
}
