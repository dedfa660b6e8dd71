namespace GarneLio.GTD.Common.StaticClasses
{
    /// <summary>
    /// Shaft power figures of the auxiliary systems.
    /// </summary>
    public static class PowerCalculator
    {
        /// <summary>
        /// The shaft power of an engine running on fuel oil and gas: the sum of both parts [kW].
        /// </summary>
        public static double GetShaftPower(double shaftPower, double gasShaftPower)
        {
            return shaftPower + gasShaftPower;
        }
    }
}
