/*
 * Binding converter that joins the items of a list into one comma-separated string for display,
 * with a dash for null, empty or unrecognized input. Five list types are recognized, each joined
 * the same way: every item is prefixed with a separator and the leading separator is then cut off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Data;
using System.Windows.Controls;
using GarneLio.GTD.PresentationLayer.Controls;
using System.Globalization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.PresentationLayer.ValueConverter
{
    [ValueConversion(typeof(List<object>), typeof(string))]
    public class ListToStringConverter : IValueConverter
    {
        #region Methods
        /// <summary>
        /// Convert function
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return ("-");
            }

            // The is checks match List<T> of exactly these element types or subclasses of it; a
            // List<object>, as named in the attribute, falls through to the dash.
            if (value is List<EngineMode>)
            {
                List<EngineMode> liste = value as List<EngineMode>;

                string result = liste.Aggregate("", (current, item) => current + (", " + item.ToString()));

                // The first two characters are the leading separator: a list of 3 and 5 builds ",
                // 3, 5" and shows "3, 5"; an empty list leaves "" and shows "-".
                return result.Length >= 2 ? result.Substring(2) : "-";
            }

            if (value is List<EngineSpecification>)
            {
                List<EngineSpecification> liste = value as List<EngineSpecification>;

                string result = liste.Aggregate("", (current, item) => current + (", " + item.ToString()));

                return result.Length >= 2 ? result.Substring(2) : "-";
            }

            if (value is List<int>)
            {
                List<int> liste = value as List<int>;

                // Numbers are formatted with the binding's culture, so 1.5 in a List<double> can
                // appear as "1,5" under a comma-decimal culture, next to the comma separators.
                string result = liste.Aggregate("", (current, item) => current + ", " + item.ToString(culture));

                return result.Length >= 2 ? result.Substring(2) : "-";
            }

            if (value is List<double>)
            {
                List<double> liste = value as List<double>;

                string result = liste.Aggregate("", (current, item) => current + ", " + item.ToString(culture));

                return result.Length >= 2 ? result.Substring(2) : "-";
            }

            if (value is List<string>)
            {
                List<string> liste = value as List<string>;

                // Strings are appended as they are; a null item adds only its separator.
                string result = liste.Aggregate("", (current, item) => current + ", " + item);

                return result.Length >= 2 ? result.Substring(2) : "-";
            }

            return ("-");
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

            // Returns null for any displayed text; no list is rebuilt from it.
            return null;
        }
        #endregion
    }
}
