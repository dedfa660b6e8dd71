using System.Globalization;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.Units
{
    /// <summary>
    /// Fixed-column text of the text reports.
    /// </summary>
    public static class StringUtils
    {
        /// <summary>
        /// The text padded with spaces to the width (never cut), then the tail.
        /// </summary>
        public static string NewStringWithSpaces(string text, int width, string tail)
        {
            return (text ?? string.Empty).PadRight(width) + tail;
        }

        /// <summary>
        /// The unit symbol as the text reports print it.
        /// </summary>
        public static string GetUnit(string unit)
        {
            return unit;
        }

        /// <summary>
        /// The value in its unit, rounded to the digits; trailing zeros are kept unless trimmed.
        /// </summary>
        public static string RoundForModule(this ValueWithUnit value, int digits, bool trimZeros)
        {
            return value.ValueInUnit.RoundForModule(digits, trimZeros);
        }

        public static string RoundForModule(this double value, int digits, bool trimZeros)
        {
            var text = System.Math.Round(value, digits).ToString("F" + digits, CultureInfo.InvariantCulture);
            return trimZeros && text.Contains(".") ? text.TrimEnd('0').TrimEnd('.') : text;
        }

        /// <summary>
        /// The value as shown, without its unit.
        /// </summary>
        public static string ToDisplayString(this ValueWithUnit value)
        {
            return value.DisplayValue;
        }
    }

    /// <summary>
    /// The temperatures the text reports print for the optional lines.
    /// </summary>
    public static class TempCondition
    {
        public static Temperature AirConditionAmbientTemperature { get; } = new Temperature(25);

        public static Temperature CoolingWaterTempCAC { get; } = new Temperature(25);

        /// <summary>
        /// A temperature in degrees Celsius.
        /// </summary>
        public class Temperature
        {
            public Temperature(double value)
            {
                Value = value;
            }

            public double Value { get; }

            public string Unit => "\u00b0C";
        }
    }
}
