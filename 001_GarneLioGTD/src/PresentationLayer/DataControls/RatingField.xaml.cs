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
            foreach (Point point in Scale(points, points))
                Outline.Points.Add(point);
        }

        /// <summary>
        /// The points on the control at the scale of the given rating field: speed across and power
        /// upwards, from the field's least to its greatest.
        /// </summary>
        public IEnumerable<Point> Scale(IEnumerable<IRatingFieldPoint> points, List<IRatingFieldPoint> field)
        {
            double minSpeed = field.Min(item => item.Speed), speedRange = field.Max(item => item.Speed) - minSpeed;
            double minPower = field.Min(item => item.Power), powerRange = field.Max(item => item.Power) - minPower;
            return points.Select(point => new Point(speedRange > 0 ? (point.Speed - minSpeed) / speedRange * Width : 0, powerRange > 0 ? Height - (point.Power - minPower) / powerRange * Height : Height));
        }
    }
}
