namespace GarneLio.GTD.PresentationLayer
{
    /// <summary>
    /// The settings of the program, one instance for all projects.
    /// </summary>
    public class ApplicationSettings
    {
        private static readonly ApplicationSettings Instance = new ApplicationSettings();

        public GeneralSettings GeneralSettings { get; } = new GeneralSettings();

        public static ApplicationSettings GetInstance()
        {
            return Instance;
        }
    }

    /// <summary>
    /// General settings of the program.
    /// </summary>
    public class GeneralSettings
    {
        /// <summary>
        /// Whether a print also writes the PDF of the results at once, for printing it directly.
        /// </summary>
        public bool UseDirectPrint { get; set; }
    }
}
