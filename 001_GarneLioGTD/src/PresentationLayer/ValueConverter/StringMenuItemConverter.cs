/*
 * Binding converter declared for turning a string list into menu items; both Convert and
 * ConvertBack return null for every input, ignoring the value, parameter and culture.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Data;

namespace GarneLio.GTD.PresentationLayer.ValueConverter
{
    [ValueConversion(typeof(List<string>), typeof(List<MenuItem>))]
    public class StringMenuItemConverter : IValueConverter
    {
        #region Methods
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
        #endregion
    }
}
