namespace GarneLio.GTD.BusinessLayer.Computation.AncillarySystems
{
    using System;
    using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes;
    using GarneLio.GTD.BusinessLayer.Common;
    using GarneLio.GTD.Common.Constants;
    using GarneLio.GTD.Common.Enums;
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

        private readonly GarneLio.GTD.Common.DataObjects.PowerTurbine powerTurbineData;
        private readonly AnillarySystemComponents.PowerTurbine powerTurbine;
        private readonly AnillarySystemComponents.SteamTurbine steamTurbine;

        public WhrSystem(IInputSelection inputSelection)
        {
            if (inputSelection.WasteHeatRecoveryInfo.SteamTurbineIncluded && inputSelection.WasteHeatRecoveryInfo.SteamTurbine != null)
                steamTurbine = new AnillarySystemComponents.SteamTurbine(SteamTurbineType.LowPressure, inputSelection);
            if (inputSelection.WasteHeatRecoveryInfo.PowerTurbineIncluded && inputSelection.WasteHeatRecoveryInfo.PowerTurbine != null)
            {
                powerTurbineData = inputSelection.WasteHeatRecoveryInfo.PowerTurbine;
                powerTurbine = new AnillarySystemComponents.PowerTurbine(inputSelection)
                {
                    IsentropicEfficiency = powerTurbineData.IsentropicEfficiency,
                    MechanicalEfficiency = powerTurbineData.MechanicalEfficiency
                };
            }
        }

        public void Compute(EngineSystem engineSystem)
        {
            if (powerTurbine != null && engineSystem.Byp != null)
            {
                // The bypassed gas expands from the exhaust receiver to the turbine outlet
                // pressure; the power is limited to the rated power of the power turbine.
                var inlet = engineSystem.Eng.After.Gas;
                powerTurbine.Before = new StateGas(inlet);
                powerTurbine.After = new StateGas((Gas)engineSystem.Tc.TurbineOutlet.Clone());
                powerTurbine.Compute(engineSystem.Byp);
                PowerTurbinePower = Math.Min(powerTurbine.EffectivePower, powerTurbineData.Power);
                PowerTurbineVolumeFlow = engineSystem.Byp.MassFlow / inlet.Density;
                PowerTurbineTemperature = inlet.Temperature;
                PowerTurbinePressure = inlet.Pressure;
                PowerTurbineCv = inlet.HeatCapacity / inlet.IsentropicCoefficient;
                PowerTurbineStackLoss = engineSystem.Byp.MassFlow * Constants.CpExh1 * (powerTurbine.After.Gas.Temperature - engineSystem.CurrentCondition.AirTemperatureBeforeBlower) / 1000.0;
                PowerTurbineEfficiency = powerTurbine.IsentropicEfficiency * powerTurbine.MechanicalEfficiency * GlobalConstants.MePowerTurbineGearboxEfficiency;
            }
            if (steamTurbine != null)
            {
                // The boiler's low pressure steam, at its production [kg/s], drives the turbine.
                var steam = (Gas)engineSystem.Boiler.SteamAfterEvaporatorLp.Clone();
                steam.ChangeMassFlow(engineSystem.Boiler.SteamProduction);
                steamTurbine.Compute(steam, engineSystem.PartLoad);
                SteamTurbinePower = steamTurbine.EffectivePower;
            }
        }
    }
}
