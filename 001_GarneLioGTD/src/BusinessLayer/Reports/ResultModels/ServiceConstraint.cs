using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Units;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    /// <summary>
    /// The service point the text reports print: power and speed with the power and fuel
    /// consumption tolerances, and the power margin and speed increment in the upper and lower
    /// ambient conditions. Unset values are 0.
    /// </summary>
    public class ServiceConstraint
    {
        public ValueWithUnit ServicePower { get; set; } = new ValueWithUnit(0, UnitsOfMeasure.Kilowatt);
        public ValueWithUnit ServiceSpeed { get; set; } = new ValueWithUnit(0, UnitsOfMeasure.Rpm);
        public ValueWithUnit TolerancePower { get; set; } = new ValueWithUnit(0, UnitsOfMeasure.Percent);
        public ValueWithUnit ToleranceSfoc { get; set; } = new ValueWithUnit(0, UnitsOfMeasure.Percent);
        public ValueWithUnit UpperAmbientCondPowerMargin { get; set; } = new ValueWithUnit(0, UnitsOfMeasure.Percent);
        public ValueWithUnit UpperAmbientCondSpeedIncrement { get; set; } = new ValueWithUnit(0, UnitsOfMeasure.Percent);
        public ValueWithUnit LowerAmbientCondPowerMargin { get; set; } = new ValueWithUnit(0, UnitsOfMeasure.Percent);
        public ValueWithUnit LowerAmbientCondSpeedIncrement { get; set; } = new ValueWithUnit(0, UnitsOfMeasure.Percent);
    }
}
