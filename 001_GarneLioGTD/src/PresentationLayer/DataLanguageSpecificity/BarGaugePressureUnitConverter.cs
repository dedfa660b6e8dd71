/*
 * Maps a pressure unit to its label for a WPF binding and back; any value that is not BarG, null
 * included, shows as "bar".
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace GarneLio.GTD.Common.CrossCutting.DataLanguageSpecificity
{
    /// <summary>
    /// Shows a pressure unit: "bar g" for gauge pressures, else "bar".
    /// </summary>
    public class BarGaugePressureUnitConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is LocalizationSettings.Unit.BarG ? "bar g" : "bar";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the exact text "bar g" reads back as BarG; any other text, or a value that is
            // not a string, gives Bar.
            return (value as string) == "bar g" ? LocalizationSettings.Unit.BarG : LocalizationSettings.Unit.Bar;
        }
    }
}
