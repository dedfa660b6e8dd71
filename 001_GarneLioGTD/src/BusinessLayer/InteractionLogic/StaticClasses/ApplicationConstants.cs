namespace GarneLio.GTD.Common.StaticClasses
{
    /// <summary>
    /// Labels shown for the power turbines.
    /// </summary>
    public static class ApplicationConstants
    {
        public const string PowerTurbine1 = "Power turbine 1";

        public const string PowerTurbineText = "Power turbine";
    }
}
