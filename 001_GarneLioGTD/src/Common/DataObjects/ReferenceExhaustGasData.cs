namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Exhaust gas of a full-load reference (R1, R3), as the computation reads it from the
    /// reference data: temperature after the turbocharger [degC], specific enthalpy after the
    /// turbocharger and at the boiler inlet [J/kg], specific heat capacity [J/(kg K)].
    /// </summary>
    public class ReferenceExhaustGasData
    {
        public double ExhaustGasTemperature { get; set; }

        public double ExhaustGasEnthalpyExTCOutlet { get; set; }

        public double ExhaustGasEnthalpyBoilerInlet { get; set; }

        public double ExhaustGasSpecificHeatCapacityEmulated { get; set; }
    }

    /// <summary>
    /// The load point the computation is at, as a fraction of MDorMCR (the selected rating).
    /// </summary>
    public class MDorMCRLoad
    {
        public double Load { get; set; }
    }
}
