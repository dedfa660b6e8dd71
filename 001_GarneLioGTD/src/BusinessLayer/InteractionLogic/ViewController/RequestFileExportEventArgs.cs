using System.Collections.Generic;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// Handles event argument for file export pages
    /// </summary>
    public class RequestFileExportEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets the file path.
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// Gets a value indicating whether gets the simplified output.
        /// </summary>
        public bool SimplifiedOutput { get; private set; }

        /// <summary>
        /// Gets a value indicating whether gets if the file should be opened after export.
        /// </summary>
        public bool OpenFileAfterExport { get; private set; }

        /// <summary>
        /// Gets a Dictionary stating the pages that should be exported. The string is a name parameter and the bool its state
        /// </summary>
        public Dictionary<string, bool> ShowPagesFlags { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestFileExportEventArgs"/> class.
        /// </summary>
        /// <param name="filePath">The file name.</param>
        /// <param name="showPagesFlags">The show pages flags.</param>
        /// <param name="simplifiedOutput">If out put is simplified</param>
        /// <param name="openFileAfterExport">If file should be opened after it is exported</param>
        public RequestFileExportEventArgs(string filePath, Dictionary<string, bool> showPagesFlags, 
            bool simplifiedOutput = false, bool openFileAfterExport = true)
        {
            // Opening defaults to true, so a caller that wants a silent export must pass false, as
            // the batch spreadsheet export does.
            OpenFileAfterExport = openFileAfterExport;
            // The path is stored as given, with no check for null or empty.
            FilePath = filePath;
            SimplifiedOutput = simplifiedOutput;
            // Kept by reference; the callers in ResultsController always pass a non-null
            // dictionary, an empty one for spreadsheet and XML exports.
            ShowPagesFlags = showPagesFlags;
        }

        /// <summary>
        /// Gets the kind of report requested.
        /// </summary>
        public ReportType ReportType { get; private set; }

        /// <summary>
        /// Gets the index of the result tab the request is for.
        /// </summary>
        public int ResultIndex { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestFileExportEventArgs"/> class for a
        /// request of one report of one result tab, without a file path yet.
        /// </summary>
        /// <param name="reportType">The kind of report.</param>
        /// <param name="resultIndex">The index of the result tab.</param>
        public RequestFileExportEventArgs(ReportType reportType, int resultIndex)
            : this(null, new Dictionary<string, bool>())
        {
            ReportType = reportType;
            ResultIndex = resultIndex;
        }
    }
}
