/*
 * Holds the program shell's fixed texts, folder names and template names as constants grouped into
 * nested static classes, so callers read them without creating anything. Every member but
 * ReadWriteDirectory is a const; ReadWriteDirectory is static readonly and resolved once from the
 * local application data folder when General is first used. Some messages carry a {0} placeholder
 * to be filled with string.Format.
 */
using System;

namespace GarneLio.GTD.PresentationLayer
{
    /// <summary>
    /// Fixed texts, names and folders of the program shell.
    /// </summary>
    public static class AppConfig
    {
        public static class General
        {
            public const string ApplicationTitle = "GarneLio GTD";
            public const string NoProjectSelected = "No project is selected.";
            /// <summary>
            /// Lower case and with the leading dot, so it can be appended straight to a file name
            /// given without extension.
            /// </summary>
            public const string ExcelExtensionName = ".xlsx";
            /// <summary>The folder of the workbook templates, beside the program.</summary>
            public const string ProjectTemplateFolderName = @"Templates\General";
            /// <summary>
            /// {0} takes the directory the files were written to.
            /// </summary>
            public const string ExportToFilesInDirectory = "The files were exported to {0}.";
            public const string AboutCaption = "About GarneLio GTD";
            /// <summary>
            /// {0} takes the number of engines that could not be read.
            /// </summary>
            public const string ProjectOpenRelatedErrors = "{0} engine(s) of the project could not be read: their engine type is no longer in the engine data.";
            public const string RecentFilesWarning = "The project file no longer exists and is removed from the list.";

            /// <summary>The folder the program writes its own files to.</summary>
            public static readonly string ReadWriteDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        }

        public static class Label
        {
            public const string PlusTabLabel = "PlusTab";
        }

        public static class UriLabels
        {
            public const string ViewContainer = "ViewContainer";
        }

        public static class VirtualExport
        {
            /// <summary>The virtual-sensor workbook template (without extension).</summary>
            public const string TemplateFilename = "VirtualSensors";
        }

        public static class Validation
        {
            /// <summary>
            /// Each batch action has a started and a finished message; none of these take
            /// placeholders.
            /// </summary>
            public const string AllProjectsCalculationStarted = "All projects are being calculated.";
            public const string AllProjectsCalculationFinished = "All projects are calculated.";
            public const string AllShapOpsCreationStarted = "The ShapOps PDFs of all projects are being created.";
            public const string AllShapOpsCreationFinished = "The ShapOps PDFs of all projects are created.";
            public const string AllProjectsPdfExportStarted = "All projects are being exported to PDF.";
            public const string AllProjectsPdfExportFinished = "All projects are exported to PDF.";
        }
    }
}
