using System.Collections.Generic;
using System.Windows.Media;

namespace GarneLio.GTD.PresentationLayer
{
    /// <summary>
    /// Drawing data of the turbocharger overview.
    /// </summary>
    public static class TurboChargerWindowData
    {
        /// <summary>
        /// One brush per turbocharger field, in the order the fields are drawn.
        /// </summary>
        public static List<Brush> XAxisLineBrushes()
        {
            return new List<Brush>
            {
                Brushes.Blue, Brushes.Red, Brushes.Green, Brushes.Orange, Brushes.Purple, Brushes.Brown,
                Brushes.Teal, Brushes.Magenta, Brushes.Olive, Brushes.Navy, Brushes.Maroon, Brushes.DarkCyan
            };
        }
    }
}
