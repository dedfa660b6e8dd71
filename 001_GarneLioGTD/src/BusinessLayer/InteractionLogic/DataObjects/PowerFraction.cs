using GarneLio.GTD.Common.StaticClasses;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    /// <summary>
    /// The shaft powers [kW] taken off the engine by its consumers, and the shaft generator power
    /// that follows from them.
    /// </summary>
    public class PowerFraction
    {
        public double IShaftPower { get; set; }

        public double RShaftPower { get; set; }

        public double DShaftPower { get; set; }

        public double QShaftPower { get; set; }

        public double PShaftPower { get; set; }

        public double EPsShaftPower { get; set; }

        public double ShaftGeneratorPower { get; private set; }

        public void UpdateShaftGeneratorPower(double shaftPower, double gasShaftPower)
        {
            ShaftGeneratorPower = PowerCalculator.GetShaftPower(shaftPower, gasShaftPower);
        }
    }
}
