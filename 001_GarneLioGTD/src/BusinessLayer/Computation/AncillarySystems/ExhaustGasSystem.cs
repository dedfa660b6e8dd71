namespace GarneLio.GTD.BusinessLayer.Computation.AncillarySystems
{
    using GarneLio.GTD.BusinessLayer.Computation.AnillarySystemComponents;
    using GarneLio.GTD.Common.Interfaces;

    /// <summary>
    /// Exhaust gas after the turbocharger(s), the exhaust pipe and the exhaust gas boiler.
    /// </summary>
    public class ExhaustGasSystem
    {
        /// <summary>Mass flow [kg/s], temperature after turbocharger [K], density [kg/m3], back pressure [Pa].</summary>
        public double MassFlow { get; private set; }
        public double Temperature { get; private set; }
        public double Density { get; private set; }
        public double BackPressure { get; private set; }
        public Pipe Pipe { get; private set; }
        /// <summary>Temperature after boiler [K] and steam production [kg/s].</summary>
        public double TemperatureAfterBoiler { get; private set; }
        public double SteamProduction { get; private set; }

        public ExhaustGasSystem(IInputSelection inputSelection)
        {
        }

        public void Compute(EngineSystem engineSystem)
        {
            var turbineOutlet = engineSystem.Tc.TurbineOutlet;
            MassFlow = engineSystem.Eng.ExhaustMassFlow;
            Temperature = turbineOutlet.Temperature;
            BackPressure = engineSystem.CurrentCondition.ExhaustGasBackPressure;
            Density = turbineOutlet.Density;
            Pipe = new Pipe(Default.ExhaustGasVelocity, MassFlow / Density);
            TemperatureAfterBoiler = engineSystem.Boiler.After.exhaustOut.Temperature;
            SteamProduction = engineSystem.Boiler.SteamProduction;
        }
    }
}
