using System.IO;

namespace GarneLio.GTD.Setting
{
    /// <summary>
    /// Paths and switches of the report output. The template folder is the one the report settings
    /// name (Reports.Properties.Settings.ReportTemplates), under the program's folder.
    /// </summary>
    public class Settings
    {
        public static Settings Current { get; } = new Settings();

        /// <summary>
        /// The report template folder, relative to GTFolder.BASE_FOLDER, ending with a separator.
        /// </summary>
        public string Path_Report_Templates => BusinessLayer.Reports.Properties.Settings.Default.ReportTemplates + Path.DirectorySeparatorChar;

        /// <summary>
        /// The folder name of the documents, under the template and the export folder.
        /// </summary>
        public string Path_DocumentsFolder { get; set; } = "Documents";

        /// <summary>
        /// The folder of the diagrams' data XML under the template folder, ending with a separator, or "".
        /// </summary>
        public string Path_Output_Report_Plots_Root { get; set; } = "Plots" + Path.DirectorySeparatorChar;

        /// <summary>
        /// Also copies each diagram into the legacy folder (see SvgHelper.GetSaveLocationLegacy).
        /// </summary>
        public bool CreateLegacyDiagrams { get; set; }

        /// <summary>
        /// With CreateLegacyDiagrams, also writes each legacy diagram as PNG.
        /// </summary>
        public bool PrintSVG { get; set; }
    }
}
