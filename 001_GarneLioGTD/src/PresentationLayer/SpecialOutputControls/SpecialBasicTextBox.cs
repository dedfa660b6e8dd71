/*
 * A user control that holds a caption, a numeric value and a unit caption as dependency
 * properties, so each can be set in markup, bound or styled. The three CLR properties only pass
 * through to GetValue and SetValue, so the property system is the single store for these values.
 */
using System.Windows;
using System.Windows.Controls;

namespace GarneLio.GTD.PresentationLayer.SpecialOutputControls
{
    public partial class SpecialBasicTextBox : UserControl
    {
        public static readonly DependencyProperty ValueNameProperty = DependencyProperty.Register("ValueName", typeof(string), typeof(SpecialBasicTextBox), new PropertyMetadata(""));
        /// <summary>
        /// The default is written as 0.0 because WPF requires the metadata default to match the
        /// registered type; an int 0 would make registration throw.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(SpecialBasicTextBox), new PropertyMetadata(0.0));
        public static readonly DependencyProperty UnitNameProperty = DependencyProperty.Register("UnitName", typeof(string), typeof(SpecialBasicTextBox), new PropertyMetadata(""));

        public SpecialBasicTextBox()
        {
            InitializeComponent();
        }

        public string ValueName
        {
            get { return (string)GetValue(ValueNameProperty); }
            set { SetValue(ValueNameProperty, value); }
        }

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public string UnitName
        {
            get { return (string)GetValue(UnitNameProperty); }
            set { SetValue(UnitNameProperty, value); }
        }
    }
}
