/*
 * Groups the converters of units that share one base unit and finds the converter for a requested
 * unit by linear search.
 */
using System.Linq;

namespace GarneLio.GTD.Common.Units
{
    public class UnitOfMeasureGroup
    {
        private readonly SiUnitConverter[] convs;

        public UnitOfMeasureGroup(SiUnitConverter[] convs)
        {
            this.convs = convs;
        }

        public double ConvertFromSi(UnitsOfMeasure unit, double value)
        {
            // First throws InvalidOperationException if no converter matches; Converter avoids
            // this by picking groups through Contains.
            return convs.First(conv => conv.IsConverterFor(unit)).ConvertFromSi(value);
        }

        public double ConvertToSi(UnitsOfMeasure unit, double value)
        {
            return convs.First(conv => conv.IsConverterFor(unit)).ConvertToSi(value);
        }

        public bool Contains(UnitsOfMeasure searchUnit)
        {
            return convs.Any(conv => conv.IsConverterFor(searchUnit));
        }
    }
}
