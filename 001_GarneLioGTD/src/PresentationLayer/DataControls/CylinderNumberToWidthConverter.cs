/*
 * Turns a cylinder number into a width by dividing it by four and adding eight.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace GarneLio.GTD.PresentationLayer.DataControls
{ 
    [ValueConversion(typeof(int), typeof(int))]
    public class CylinderNumberToWidthConverter : IValueConverter
    { 
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Example: 12 gives 12 / 4 + 8 = 11.0, and 0 gives 8.0.
            return System.Convert.ToDouble(value) / 4 + 8;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (int)value - 8;
        }
    }
}
