namespace GarneLio.GTD.BusinessLayer.Computation.AncillarySystems
{
    using System;
    using GarneLio.GTD.Common.Constants;
    using GarneLio.GTD.Common.Interfaces;

    /// <summary>
    /// Waste heat recovery: power turbine on the bypassed exhaust gas and steam turbine on the
    /// boiler steam.
    /// </summary>
    public class WhrSystem
    {
        /// <summary>Power turbine and steam turbine power [kW].</summary>
        public double PowerTurbinePower { get; private set; }
        public double SteamTurbinePower { get; private set; }
        /// <summary>Power turbine gas: volume flow [m3/s], inlet temperature [K] and pressure [Pa],
        /// heat capacity cv [J/kg K], heat left in the gas after it [kW] and efficiency [-].</summary>
        public double PowerTurbineVolumeFlow { get; private set; }
        public double PowerTurbineTemperature { get; private set; }
        public double PowerTurbinePressure { get; private set; }
        public double PowerTurbineCv { get; private set; }
        public double PowerTurbineStackLoss { get; private set; }
        public double PowerTurbineEfficiency { get; private set; }

        private readonly GarneLio.GTD.Common.DataObjects.PowerTurbine powerTurbine;

        public WhrSystem(IInputSelection inputSelection)
        {
            if (inputSelection.WasteHeatRecoveryInfo.PowerTurbineIncluded)
                powerTurbine = inputSelection.WasteHeatRecoveryInfo.PowerTurbine;
        }

        public void Compute(EngineSystem engineSystem)
        {
            if (powerTurbine != null && engineSystem.Byp != null)
            {
                // Expansion of the bypassed gas from the exhaust receiver to the turbine outlet
                // pressure, limited to the rated power of the power turbine.
                var inlet = engineSystem.Eng.After.Gas;
                double expansion = 1 - Math.Pow(engineSystem.Tc.TurbineOutlet.Pressure / inlet.Pressure, 0.34 / 1.34);
                double power = engineSystem.Byp.MassFlow * Constants.CpExh1 * inlet.Temperature * expansion / 1000.0
                               * powerTurbine.IsentropicEfficiency * powerTurbine.MechanicalEfficiency * GlobalConstants.MePowerTurbineGearboxEfficiency;
                PowerTurbinePower = Math.Min(power, powerTurbine.Power);
                PowerTurbineVolumeFlow = engineSystem.Byp.MassFlow / inlet.Density;
                PowerTurbineTemperature = inlet.Temperature;
                PowerTurbinePressure = inlet.Pressure;
                PowerTurbineCv = inlet.HeatCapacity / inlet.IsentropicCoefficient;
                PowerTurbineStackLoss = engineSystem.Byp.MassFlow * Constants.CpExh1 * (inlet.Temperature * (1 - expansion) - engineSystem.CurrentCondition.AirTemperatureBeforeBlower) / 1000.0;
                PowerTurbineEfficiency = powerTurbine.IsentropicEfficiency * powerTurbine.MechanicalEfficiency * GlobalConstants.MePowerTurbineGearboxEfficiency;
            }
            SteamTurbinePower = engineSystem.Boiler.SteamProduction * Default.SteamTurbineSpecificWork;
        }
    }
}
