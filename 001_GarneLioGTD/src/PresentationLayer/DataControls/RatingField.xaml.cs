using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Draws the outline of the engine's rating field (its points as DataContext), speed across and
    /// power upwards, scaled to the control.
    /// </summary>
    public partial class RatingField : UserControl
    {
        public RatingField()
        {
            InitializeComponent();
            DataContextChanged += (sender, e) => UpdateOutline();
        }

        /// <summary>
        /// The control holds no subscriptions outside itself.
        /// </summary>
        public void Dispose()
        {
        }

        private void UpdateOutline()
        {
            Outline.Points.Clear();
            var points = (DataContext as IEnumerable<IRatingFieldPoint>)?.ToList();
            if (points == null || points.Count == 0)
                return;
            double minSpeed = points.Min(item => item.Speed), speedRange = points.Max(item => item.Speed) - minSpeed;
            double minPower = points.Min(item => item.Power), powerRange = points.Max(item => item.Power) - minPower;
            foreach (IRatingFieldPoint point in points)
                Outline.Points.Add(new Point(speedRange > 0 ? (point.Speed - minSpeed) / speedRange * Width : 0, powerRange > 0 ? Height - (point.Power - minPower) / powerRange * Height : Height));
        }
    }
}
