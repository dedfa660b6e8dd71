namespace GarneLio.GTD.BusinessLayer.Computation.Calculation.AncillarySystems
{
    /// <summary>
    /// Computes the load dependent figures of the ancillary systems from an engine system.
    /// </summary>
    public sealed class CalculationAncillary
    {
        public static CalculationAncillary Instance { get; } = new CalculationAncillary();

        private CalculationAncillary()
        {
        }

        public void Calculate(AncillarySystem ancillarySystem, EngineSystem engineSystem)
        {
            ancillarySystem.ExhaustGasSystem.Compute(engineSystem);
            ancillarySystem.FuelOilSystem.Compute(engineSystem);
            ancillarySystem.VentilationSystem.Compute(engineSystem);
            ancillarySystem.WhrSystem?.Compute(engineSystem);
        }
    }
}
