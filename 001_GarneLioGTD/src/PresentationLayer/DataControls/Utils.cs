using System.Globalization;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    public static class Utils
    {
        /// <summary>
        /// True when the text is a number in the current culture.
        /// </summary>
        public static bool IsValidDouble(string text)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out _);
        }
    }
}
