using System;
using System.IO;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.GTPaths;

namespace GarneLio.GTD.BusinessLayer.Reports
{
    /// <summary>
    /// The report front of the views: writes the report a results view asks for through the export
    /// of its results controller, and tells the view when the file is written.
    /// </summary>
    public sealed class ReportManager
    {
        private static readonly ReportManager Instance = new ReportManager();

        /// <summary>
        /// Occurs when the file of a request is written; a print waits for it.
        /// </summary>
        public event EventHandler FilePrintComplete;

        /// <summary>
        /// Occurs when the file of a request is written; a preview waits for it.
        /// </summary>
        public event EventHandler FilePreviewComplete;

        /// <summary>
        /// The results controller of the view that asks, whose results the report shows.
        /// </summary>
        public ResultsController ResultsController { get; set; }

        public static ReportManager GetInstance()
        {
            return Instance;
        }

        /// <summary>
        /// The reports are built without pictures of a 3D model: there is no 3D generator.
        /// </summary>
        public static bool Is3DGeneratorEnabled()
        {
            return false;
        }

        /// <summary>
        /// Creates the folders the reports are written in, when they are not there, and empties
        /// the diagram folder. One report holds every mode result, so the index of the last one
        /// is not needed.
        /// </summary>
        public void InitializeReportContainers(int lastModeResultIndex)
        {
            new ReportCreator().PrepareTempFolder();
        }

        /// <summary>
        /// Writes the report of the request's type to its path, or without one to Report.pdf,
        /// .xlsx or .xml in the export folder, then raises the completions.
        /// </summary>
        public void PrintFile(RequestFileExportEventArgs e)
        {
            string filePath = e.FilePath ?? Path.Combine(GTFolder.EXPORT_DIR, "Report." + e.ReportType.ToString().ToLowerInvariant());
            switch (e.ReportType)
            {
                case ReportType.Xlsx:
                    ResultsController.ExportResultsToXlsx(filePath, e.OpenFileAfterExport);
                    break;
                case ReportType.Xml:
                    ResultsController.ExportResultsToXml(filePath);
                    break;
                default:
                    ResultsController.ExportResultsToPdf(filePath, e.ShowPagesFlags, e.SimplifiedOutput);
                    break;
            }

            FilePrintComplete?.Invoke(this, EventArgs.Empty);
            FilePreviewComplete?.Invoke(this, EventArgs.Empty);
        }
    }
}
