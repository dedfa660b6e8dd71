namespace GarneLio.GTD.PresentationLayer
{
    /// <summary>
    /// The settings the reports are written with, one instance for all projects.
    /// </summary>
    public class SettingsManager
    {
        private static readonly SettingsManager Instance = new SettingsManager();

        public ReportSettings ReportSettings { get; } = new ReportSettings();

        public static SettingsManager GetInstance()
        {
            return Instance;
        }
    }

    /// <summary>
    /// Settings of the reports.
    /// </summary>
    public class ReportSettings
    {
        /// <summary>
        /// Set when a direct print asks for the PDF of the computation preview.
        /// </summary>
        public bool ComputationPreview3D { get; set; }
    }
}
