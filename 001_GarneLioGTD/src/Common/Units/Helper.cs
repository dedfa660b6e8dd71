using System.Globalization;

namespace GarneLio.GTD.Common.Units
{
    public static class Helper
    {
        /// <summary>
        /// Reads the number back from a display string such as "25.3 °C": the text before the first
        /// space, in the current culture.
        /// </summary>
        public static double CDoubleForXml(string value)
        {
            return double.Parse(value.Trim().Split(' ')[0], NumberStyles.Float, CultureInfo.CurrentCulture);
        }

        public static string GetFormattedUnitString(UnitsOfMeasure unit)
        {
            return Converter.Unit2Str(unit);
        }

        /// <summary>
        /// A pattern with roundTo decimals, e.g. "0.00" for 2.
        /// </summary>
        public static string GetRoundingPattern(int roundTo)
        {
            return "0." + new string('0', roundTo);
        }

        /// <summary>
        /// The default pattern of a unit: whole numbers for power and speed, one decimal for
        /// temperatures and percentages, else up to three decimals.
        /// </summary>
        public static string GetFormattingPattern(UnitsOfMeasure unit)
        {
            switch (unit)
            {
                case UnitsOfMeasure.Watt:
                case UnitsOfMeasure.Kilowatt:
                case UnitsOfMeasure.Kwe:
                case UnitsOfMeasure.Bhp:
                case UnitsOfMeasure.Rpm:
                    return "0";
                case UnitsOfMeasure.DegCelsius:
                case UnitsOfMeasure.Kelvin:
                case UnitsOfMeasure.Percent:
                    return "0.0";
                default:
                    return "0.###";
            }
        }

        /// <summary>
        /// Converts the value from one unit to another.
        /// </summary>
        public static double GetValue(this double value, UnitsOfMeasure fromUnit, UnitsOfMeasure toUnit)
        {
            return Converter.Convert(fromUnit, toUnit, value);
        }
    }
}
