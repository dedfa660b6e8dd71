namespace GarneLio.GTD.Common.Tools
{
    /// <summary>
    /// Turbocharger standards named in engine contracts.
    /// </summary>
    public static class ContractSpecsLiterals
    {
        /// <summary>High efficiency turbocharging with one redundant turbocharger.</summary>
        public const string HIGH_EFFICIENCY_REDUNDANT = "High efficiency redundant";

        /// <summary>Low efficiency turbocharging with one redundant turbocharger.</summary>
        public const string LOW_EFFICIENCY_REDUNDANT = "Low efficiency redundant";
    }
}
