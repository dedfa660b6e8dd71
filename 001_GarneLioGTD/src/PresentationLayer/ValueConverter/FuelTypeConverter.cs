using System;
using System.Windows.Data;
using System.Globalization;

namespace GarneLio.GTD.PresentationLayer.ValueConverter
{
    /// <summary>
    /// The ValueConversion attribute only describes the types for designers and tooling. WPF
    /// doesn't check it at runtime.
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class FuelTypeConverter : IValueConverter
    {
        /// <summary>
        /// Converter function
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Every fuel type value binds as null.
            return null;
        }

        /// <summary>
        /// Revert Convert function, not supported
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Nothing flows back to the source value.
            return null;
        }
    }
}
