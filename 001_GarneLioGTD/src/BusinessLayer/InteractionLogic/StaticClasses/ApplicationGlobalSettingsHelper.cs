namespace GarneLio.GTD.Common.StaticClasses
{
    /// <summary>
    /// Settings that hold for the whole application.
    /// </summary>
    public static class ApplicationGlobalSettingsHelper
    {
        /// <summary>
        /// When set, changes of the auxiliary systems run the full shaft power calculation.
        /// </summary>
        public static bool UseSfocCalc { get; set; }
    }
}
