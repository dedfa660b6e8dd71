namespace GarneLio.GTD.BusinessLayer.InteractionLogic.Providers
{
    /// <summary>
    /// The program's settings, one instance for all projects.
    /// </summary>
    public class GtdSettings
    {
        public static GtdSettings Instance { get; } = new GtdSettings();

        public ConfigurationSettings ConfigurationSettings { get; } = new ConfigurationSettings();
    }

    /// <summary>
    /// Settings of the computation and its display.
    /// </summary>
    public class ConfigurationSettings
    {
        /// <summary>
        /// Whether a finished computation replaces the shown results.
        /// </summary>
        public bool ShowComputationResult { get; set; } = true;

        /// <summary>
        /// Raised when the configuration settings changed.
        /// </summary>
        public event System.EventHandler ConfigChanged;
    }
}
