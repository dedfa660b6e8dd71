namespace GarneLio.GTD.BusinessLayer.Computation.AncillarySystems
{
    using GarneLio.GTD.Common.Interfaces;

    /// <summary>
    /// Engine room ventilation: combustion air of the main engine plus the air that carries off
    /// the heat emitted into the room.
    /// </summary>
    public class VentilationSystem
    {
        /// <summary>Air volume flows [m3/s] and heat emission [kW].</summary>
        public double AirFlowCombustion { get; private set; }
        public double AirFlowHeatEvac { get; private set; }
        public double TotalAirFlow { get; private set; }
        public double HeatEmission { get; private set; }

        private readonly double boilerPower;
        private readonly double auxiliaryEnginePower;
        private readonly double deltaT;

        public VentilationSystem(IInputSelection inputSelection)
        {
            boilerPower = inputSelection.VentilationInfo.BoilerPower;
            auxiliaryEnginePower = inputSelection.VentilationInfo.AuxiliaryEnginePower;
            deltaT = inputSelection.VentilationInfo.DeltaT > 0 ? inputSelection.VentilationInfo.DeltaT : Default.VentilationDeltaT;
        }

        public void Compute(EngineSystem engineSystem)
        {
            AirFlowCombustion = engineSystem.Eng.AirMassFlow / Default.AirDensity;
            HeatEmission = engineSystem.Eng.RadiationHeat + Default.RadiationHeatRatio * (boilerPower + auxiliaryEnginePower);
            AirFlowHeatEvac = HeatEmission / (Default.AirDensity * Default.AirHeatCapacity * deltaT);
            TotalAirFlow = AirFlowCombustion + AirFlowHeatEvac;
        }
    }
}
