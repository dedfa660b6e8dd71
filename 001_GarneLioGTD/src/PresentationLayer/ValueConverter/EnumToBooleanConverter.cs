/*
 * Binding converter whose Convert returns null for any input and whose ConvertBack returns
 * DependencyProperty.UnsetValue, which WPF bindings treat as no value, leaving the source
 * unchanged.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace GarneLio.GTD.PresentationLayer.ValueConverter
{
    public class EnumToBooleanConverter : IValueConverter
    {
        #region Methods
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
        #endregion
    }
}
