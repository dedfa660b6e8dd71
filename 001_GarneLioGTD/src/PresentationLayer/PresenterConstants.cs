using System.Globalization;

namespace GarneLio.GTD.PresentationLayer
{
    public static class PresenterConstants
    {
        /// <summary>
        /// Key of the application property that holds "1" while the project's engine is a dual fuel gas type.
        /// </summary>
        public const string CurrentDualFuelType = "CurrentDualFuelType";

        /// <summary>
        /// The culture numbers are shown and read in.
        /// </summary>
        public static CultureInfo AppCulture => CultureInfo.CurrentCulture;
    }
}
