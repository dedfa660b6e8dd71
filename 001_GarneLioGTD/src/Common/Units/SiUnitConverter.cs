/*
 * Holds one unit's linear relation to its base unit. The factor is the number of base units in one
 * of this unit, and the offset is this unit's reading when the base value is zero.
 * UnitOfMeasureGroup selects a converter by unit and calls its two conversion methods.
 */
namespace GarneLio.GTD.Common.Units
{
    public class SiUnitConverter
    {
        private readonly UnitsOfMeasure unit;
        private readonly double factor;
        private readonly double offset;

        public SiUnitConverter(UnitsOfMeasure unit, double factor = 1, double offset = 0)
        {
            this.factor = factor;
            this.offset = offset;
            this.unit = unit;
        }

        public double ConvertFromSi(double value)
        {
            // This is the exact inverse of ConvertToSi; a factor of 0 divides by zero and yields
            // infinity or NaN.
            return value / factor + offset;
        }

        public UnitsOfMeasure GetUnitsOfMeasure()
        {
            return unit;
        }

        public double ConvertToSi(double value)
        {
            // Subtracts the offset before scaling; for example, 25 °C gives (25 + 273.15) × 1 =
            // 298.15.
            return (value - offset) * factor;
        }

        public bool IsConverterFor(UnitsOfMeasure searchUnit)
        {
            return (unit == searchUnit);
        }

        public bool IsSiUnit()
        {
            return (unit == UnitsOfMeasure.Percent
                || unit == UnitsOfMeasure.Watt
                || unit == UnitsOfMeasure.Sec
                || unit == UnitsOfMeasure.Meter
                || unit == UnitsOfMeasure.Pascal
                || unit == UnitsOfMeasure.Rps
                || unit == UnitsOfMeasure.MeterPerSecond
                || unit == UnitsOfMeasure.KgPerS
                || unit == UnitsOfMeasure.KjPerKg
                || unit == UnitsOfMeasure.Kelvin
                || unit == UnitsOfMeasure.Kilogram
                || unit == UnitsOfMeasure.SquareMetersPerSecond
                || unit == UnitsOfMeasure.CubicMeterPerS);
        }
    }
}
