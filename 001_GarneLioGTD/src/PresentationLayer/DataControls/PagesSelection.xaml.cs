/*
 * Holds one checkbox for each of 22 named pages and lets callers read or set each box by page
 * name. SetPageFlag and GetPageFlag map a name to the checkbox whose field name is "Show" plus
 * that name. GetNames and GetPagesFlags list the same 22 names in the same order. SelectAll and
 * DeselectAll take their keys from GetPagesFlags and write every box through SetPageFlag, and two
 * button handlers call them. Adding a page means adding its name to all four lists as well as
 * adding the checkbox itself.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    public partial class PagesSelection : UserControl
    {
        public PagesSelection()
        {
            InitializeComponent();
        }
            
        /// <summary>
        /// Sets the checkbox for a page name. Names are case-sensitive and must match exactly. An
        /// unknown name falls through the switch and changes nothing, with no error.
        /// </summary>
        public void SetPageFlag(string name, bool isChecked)
        {
            switch (name)
            {
                case "EngineConfigurationPage":
                    // Every case follows one pattern: the page name with "Show" in front gives the
                    // checkbox field, as EngineConfigurationPage gives
                    // ShowEngineConfigurationPage.
                    ShowEngineConfigurationPage.IsChecked = isChecked;
                    break;
                case "SummaryPage":
                    ShowSummaryPage.IsChecked = isChecked;
                    break;
                case "EnginePerformanceDataPage":
                    ShowEnginePerformanceDataPage.IsChecked = isChecked;
                    break;
                case "EnginePerformanceDataDiagramsPage":
                    ShowEnginePerformanceDataDiagramsPage.IsChecked = isChecked;
                    break;
                case "HeatDissipationPage":
                    ShowHeatDissipationPage.IsChecked = isChecked;
                    break;
                case "ScavengeAirCoolerPage":
                    ShowScavengeAirCoolerPage.IsChecked = isChecked;
                    break;
                case "ExhaustGasPage":
                    ShowExhaustGasPage.IsChecked = isChecked;
                    break;
                case "ExhaustGasRecirculationPage":
                    ShowExhaustGasRecirculationPage.IsChecked = isChecked;
                    break;
                case "PerformanceSummaryDiagramsPage":
                    ShowPerformanceSummaryDiagramsPage.IsChecked = isChecked;
                    break;
                case "WasteHeatRecoveryPage":
                    ShowWasteHeatRecoveryPage.IsChecked = isChecked;
                    break;
                case "InstallationDataPage":
                    ShowInstallationDataPage.IsChecked = isChecked;
                    break;               
                case "LubricatingOilSystemPage":
                    ShowLubricatingOilSystemPage.IsChecked = isChecked;
                    break;
                case "ScavengeAirCoolerLayoutPage":
                    ShowScavengeAirCoolerLayoutPage.IsChecked = isChecked;
                    break;
                case "ExhaustGasCoolerLayoutPage":
                    ShowExhaustGasCoolerLayoutPage.IsChecked = isChecked;
                    break;
                case "TurbochargingDataPage":
                    ShowTurbochargingDataPage.IsChecked = isChecked;
                    break;
                case "CoolingSystemPage":
                    ShowCoolingSystemPage.IsChecked = isChecked;
                    break;
                case "FuelOilSystemPage":
                    ShowFuelOilSystemPage.IsChecked = isChecked;
                    break;
                case "ExhaustGasSystemPage":
                    ShowExhaustGasSystemPage.IsChecked = isChecked;
                    break;
                case "EngineRoomVentilationPage":
                    ShowEngineRoomVentilationPage.IsChecked = isChecked;
                    break;
                case "DualFuelPage":
                    ShowDualFuelPage.IsChecked = isChecked;
                    break;
                case "EmissionsPage":
                    ShowEmissionsPage.IsChecked = isChecked;
                    break;
                case "ReferencesPage":
                    ShowReferencesPage.IsChecked = isChecked;
                    // Each name handled here must also appear in GetPageFlag, GetNames and
                    // GetPagesFlags, or the lists disagree about which pages exist.
                    break;
            }
        }

        /// <summary>
        /// Reads the checkbox for a page name. IsChecked is a nullable bool, and each cast to bool
        /// throws InvalidOperationException when a box holds the indeterminate null state.
        /// </summary>
        public bool GetPageFlag(string name)
        {
            switch (name)
            { 
                case "EngineConfigurationPage":
                    // Each case returns directly, so no break statements are needed.
                    return (bool)ShowEngineConfigurationPage.IsChecked;
                case "SummaryPage":
                    return (bool)ShowSummaryPage.IsChecked;
                case "EnginePerformanceDataPage":
                    return (bool)ShowEnginePerformanceDataPage.IsChecked;
                case "EnginePerformanceDataDiagramsPage":
                    return (bool)ShowEnginePerformanceDataDiagramsPage.IsChecked;
                case "HeatDissipationPage":
                    return (bool)ShowHeatDissipationPage.IsChecked;
                case "ScavengeAirCoolerPage":
                    return (bool)ShowScavengeAirCoolerPage.IsChecked;
                case "ExhaustGasPage":
                    return (bool)ShowExhaustGasPage.IsChecked;
                case "ExhaustGasRecirculationPage":
                    return (bool)ShowExhaustGasRecirculationPage.IsChecked;
                case "PerformanceSummaryDiagramsPage":
                    return (bool)ShowPerformanceSummaryDiagramsPage.IsChecked;
                case "WasteHeatRecoveryPage":
                    return (bool)ShowWasteHeatRecoveryPage.IsChecked;
                case "InstallationDataPage":
                    return (bool)ShowInstallationDataPage.IsChecked;                
                 case "LubricatingOilSystemPage":
                    return (bool)ShowLubricatingOilSystemPage.IsChecked;
                case "ScavengeAirCoolerLayoutPage":
                    return (bool)ShowScavengeAirCoolerLayoutPage.IsChecked;
                case "ExhaustGasCoolerLayoutPage":
                    return (bool)ShowExhaustGasCoolerLayoutPage.IsChecked;
                case "TurbochargingDataPage":
                    return (bool)ShowTurbochargingDataPage.IsChecked;
                case "CoolingSystemPage":
                    return (bool)ShowCoolingSystemPage.IsChecked;
                case "FuelOilSystemPage":
                    return (bool)ShowFuelOilSystemPage.IsChecked;
                case "ExhaustGasSystemPage":
                    return (bool)ShowExhaustGasSystemPage.IsChecked;
                case "EngineRoomVentilationPage":
                    return (bool)ShowEngineRoomVentilationPage.IsChecked;
                case "DualFuelPage":
                    return (bool)ShowDualFuelPage.IsChecked;
                case "EmissionsPage":
                    return (bool)ShowEmissionsPage.IsChecked;
                case "ReferencesPage":
                    return (bool)ShowReferencesPage.IsChecked;
            }

            // An unknown or misspelled name gives false, the same result as an unchecked page. A
            // caller therefore cannot tell a wrong name from a page that is turned off.
            return false;
        }

        /// <summary>
        /// Returns a new list on every call, so callers may change it freely. It gives the 22 page
        /// names in the same order as the switch cases and the dictionary below.
        /// </summary>
        public List<string> GetNames()
        {
            return new List<string>() {
                "EngineConfigurationPage",
                "SummaryPage",
                "EnginePerformanceDataPage",
                "EnginePerformanceDataDiagramsPage",
                "HeatDissipationPage",
                "ScavengeAirCoolerPage",
                "ExhaustGasPage",
                "ExhaustGasRecirculationPage",
                "PerformanceSummaryDiagramsPage",
                "WasteHeatRecoveryPage",
                "InstallationDataPage",                
                "LubricatingOilSystemPage",
                "ScavengeAirCoolerLayoutPage",
                "ExhaustGasCoolerLayoutPage",
                "TurbochargingDataPage",
                "CoolingSystemPage",
                "FuelOilSystemPage",
                "ExhaustGasSystemPage",
                "EngineRoomVentilationPage",
                "DualFuelPage",
                "EmissionsPage",
                "ReferencesPage",
            };
        }

        /// <summary>
        /// Builds a new name-to-state map each time by calling GetPageFlag once per name. The
        /// result is a snapshot, so later checkbox changes do not appear in a dictionary already
        /// returned. Collection initializer entries are added with Add, so a repeated name would
        /// throw ArgumentException when this runs.
        /// </summary>
        public Dictionary<string, bool> GetPagesFlags()
        {
            return new Dictionary<string, bool>() {
                { "EngineConfigurationPage", GetPageFlag("EngineConfigurationPage") },
                { "SummaryPage", GetPageFlag("SummaryPage") },
                { "EnginePerformanceDataPage", GetPageFlag("EnginePerformanceDataPage") },
                { "EnginePerformanceDataDiagramsPage", GetPageFlag("EnginePerformanceDataDiagramsPage") },
                { "HeatDissipationPage", GetPageFlag("HeatDissipationPage") },
                { "ScavengeAirCoolerPage", GetPageFlag("ScavengeAirCoolerPage") },
                { "ExhaustGasPage", GetPageFlag("ExhaustGasPage") },
                { "ExhaustGasRecirculationPage", GetPageFlag("ExhaustGasRecirculationPage") },
                { "PerformanceSummaryDiagramsPage", GetPageFlag("PerformanceSummaryDiagramsPage") },
                { "WasteHeatRecoveryPage", GetPageFlag("WasteHeatRecoveryPage") },
                { "InstallationDataPage", GetPageFlag("InstallationDataPage") },                
                { "LubricatingOilSystemPage", GetPageFlag("LubricatingOilSystemPage") },
                { "ScavengeAirCoolerLayoutPage", GetPageFlag("ScavengeAirCoolerLayoutPage")},
                { "ExhaustGasCoolerLayoutPage", GetPageFlag("ExhaustGasCoolerLayoutPage")},
                { "TurbochargingDataPage", GetPageFlag("TurbochargingDataPage")},
                { "CoolingSystemPage", GetPageFlag("CoolingSystemPage")},
                { "FuelOilSystemPage", GetPageFlag("FuelOilSystemPage")},
                { "ExhaustGasSystemPage", GetPageFlag("ExhaustGasSystemPage")},
                { "EngineRoomVentilationPage", GetPageFlag("EngineRoomVentilationPage")},
                { "DualFuelPage", GetPageFlag("DualFuelPage")},
                { "EmissionsPage", GetPageFlag("EmissionsPage")},
                { "ReferencesPage", GetPageFlag("ReferencesPage")},
            };
        }

        /// <summary>
        /// The dictionary is used only for its keys. Every flag is still read first, so each
        /// GetPageFlag cast runs before any box is changed.
        /// </summary>
        public void SelectAll()
        {
            foreach (var kvp in GetPagesFlags())
            {
                // Setting a box that is already checked keeps it checked, so calling this twice
                // does the same as calling it once.
                SetPageFlag(kvp.Key, true);
            }
        }
        
        /// <summary>
        /// Works like SelectAll with false, leaving all 22 boxes unchecked whatever they held
        /// before.
        /// </summary>
        public void DeselectAll()
        {
            foreach (var kvp in GetPagesFlags())
            {
                SetPageFlag(kvp.Key, false);
            }
        }
        
        /// <summary>
        /// The two button handlers only forward to SelectAll and DeselectAll, so the bulk logic
        /// stays in the public methods, where code can also call it.
        /// </summary>
        private void ButtonSelectAllOn_MouseDown(object sender, RoutedEventArgs e)
        {
            SelectAll();            
        }

        private void ButtonDeselectAll_MouseDown(object sender, RoutedEventArgs e)
        {
            DeselectAll();
        }
    }
}
