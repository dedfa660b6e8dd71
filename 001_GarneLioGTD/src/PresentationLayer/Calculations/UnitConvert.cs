using System.Globalization;
using GarneLio.GTD.Common.Units;

namespace GarneLio.GTD.BusinessLayer.Calculations
{
    public static class UnitConvert
    {
        /// <summary>
        /// What a value box shows when it holds no value.
        /// </summary>
        public const string UnitDelimiter = " ";

        /// <summary>
        /// The value with the given number of decimals, a space and its unit, e.g. "7.00 bar".
        /// </summary>
        public static string UnitsToLocalString(this double value, Unit.eUnitType unitType, int decimals, double power = 0, int x = -1)
        {
            var unit = unitType == Unit.eUnitType.Delta_Temperature ? UnitsOfMeasure.Kelvin
                : unitType == Unit.eUnitType.Pressure ? UnitsOfMeasure.Bar : UnitsOfMeasure.KgPerHour;
            return value.ToString(decimals > 0 ? Helper.GetRoundingPattern(decimals) : "0", CultureInfo.CurrentCulture) + " " + Helper.GetFormattedUnitString(unit);
        }
    }
}
