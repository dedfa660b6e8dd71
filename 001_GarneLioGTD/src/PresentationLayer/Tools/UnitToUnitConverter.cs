using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Globalization;
using System.Windows.Data;

namespace GarneLio.GTD.PresentationLayer.Tools
{
    /// <summary>
    /// ValueConvert Class for converting between units
    /// </summary>
    [ValueConversion(typeof(double), typeof(double))]
    public class UnitToUnitConverter : IValueConverter
    {
        #region Methods
        /// <summary>
        /// The ValueConverter Convert Method
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Whatever the binding supplies goes through GTDTools.ConvertType before it is
            // returned as a double.
            double inputValue = GTD.Common.GTDTools.ConvertType<double>(value);

            return inputValue;
        }


        /// <summary>
        /// The ValueConverter ConvertBack Method
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed double is passed back. Null, a string or a boxed int gives null to the
            // binding.
            if (!(value is double))
            {
                return null;
            }

            double inputValue = (double)value;

            return inputValue;
        }
        #endregion
    }

}
