using System.Collections.Generic;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.GTPaths;

namespace GarneLio.GTD.BusinessLayer.Reports
{
    /// <summary>
    /// The session's state that the reports read: the results of the report being made and the
    /// folder of the PDF output.
    /// </summary>
    public class SessionManager
    {
        public static SessionManager Instance { get; } = new SessionManager();

        public RuntimeSettings RuntimeSettings { get; } = new RuntimeSettings();

        public string BasePdfFolder { get; set; } = GTFolder.EXPORT_DIR;
    }

    public class RuntimeSettings
    {
        /// <summary>
        /// Set by ReportCreator.SetResults.
        /// </summary>
        public Results Results { get; set; }

        public IEnumerable<ModeResult> ModeResults => Results?.ModeResults;
    }
}
