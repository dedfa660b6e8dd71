/*
 * Holds the report module's configuration on top of ApplicationSettingsBase: two read-only
 * application-scoped strings that together locate the template folder, and one user-scoped,
 * writable temp folder name. Callers read everything through Default, the one shared instance.
 * Each property looks its value up by name in the base indexer and falls back to the attribute
 * default when configuration supplies none. Diagram joins DebugAppDir and ReportTemplates to build
 * its template path.
 */
namespace GarneLio.GTD.BusinessLayer.Reports.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that concurrent reads and writes through Default are
        /// serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("V:\\21342\\GTD\\NextGTD\\")]
        public string DebugAppDir {
            get {
                // The indexer key must match the property name exactly, and the cast expects the
                // stored value to be a string.
                return ((string)(this["DebugAppDir"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ReportTemplates")]
        public string ReportTemplates {
            get {
                return ((string)(this["ReportTemplates"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Temp")]
        public string TempFolder {
            get {
                return ((string)(this["TempFolder"]));
            }
            // A write changes the value only in memory; it is kept for the user only when Save is
            // called on the instance.
            set {
                this["TempFolder"] = value;
            }
        }
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
