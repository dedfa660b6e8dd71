using System.Windows;
using System.Windows.Controls;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Base of a part-load row: its percentage and whether it is valid for the engine.
    /// </summary>
    public class BasePartLoadView : UserControl
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(double), typeof(BasePartLoadView), new PropertyMetadata(0.0));

        public double Value
        {
            get => (double)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public bool IsPartloadValid { get; set; } = true;

        /// <summary>
        /// The height the row takes in the part-load list.
        /// </summary>
        public double ListRowHeight => ActualHeight;
    }
}
