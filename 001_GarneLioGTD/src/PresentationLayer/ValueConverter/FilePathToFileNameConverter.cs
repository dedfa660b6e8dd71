/*
 * Binding converter declared for string to string; Convert returns null whether or not the value
 * is null, and ConvertBack returns null as well, so a bound target receives null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace GarneLio.GTD.PresentationLayer.ValueConverter
{
    [ValueConversion(typeof(string), typeof(string))]
    public class FilePathToFileNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            if(value == null)
                return null;
            else
                return null;
        }
        public object ConvertBack(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
