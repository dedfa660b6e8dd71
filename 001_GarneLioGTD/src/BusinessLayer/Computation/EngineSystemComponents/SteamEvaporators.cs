using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents
{
    /// <summary>
    /// Waste heat recovery module: the evaporator tubes placed in the exhaust gas before the
    /// boiler, with the state of gas and water they work on.
    /// </summary>
    public class WasteHeatRecoveryModule
    {
        public StateGasLiquid Before { get; set; }
        /// <summary>Share of the gas to water temperature difference the tubes take out.</summary>
        public double Effectiveness { get; protected set; } = 0.5;
        /// <summary>Exhaust gas pressure drop over the tubes [Pa].</summary>
        public double PressureDrop { get; protected set; } = 1000;

        public WasteHeatRecoveryModule(IInputSelection inputSelection)
        {
        }
    }

    /// <summary>
    /// Module feeding the high pressure steam side.
    /// </summary>
    public class WasteHeatRecoveryModuleHp : WasteHeatRecoveryModule
    {
        public WasteHeatRecoveryModuleHp(IInputSelection inputSelection) : base(inputSelection)
        {
            Effectiveness = 0.6;
        }
    }

    /// <summary>
    /// Evaporator tube stage of a module.
    /// </summary>
    public class SteamEvaporatorTube_R
    {
        public double firstPressure;

        public SteamEvaporatorTube_R()
        {
        }

        /// <summary>
        /// Returns the exhaust gas temperature drop [K] over the tubes; the pressure drop is kept
        /// in firstPressure and the module takes a copy of the state.
        /// </summary>
        public double Process(IInputSelection inputSelection, WasteHeatRecoveryModule module, double admissionRate, StateGasLiquid state)
        {
            module.Before = new StateGasLiquid(state);
            firstPressure = module.PressureDrop * admissionRate;
            return module.Effectiveness * admissionRate * (state.exhaustOut.Temperature - state.Liquid.Temperature);
        }
    }

    /// <summary>
    /// High pressure steam evaporator after the LP stage.
    /// </summary>
    public class SteamEvaporatorHp
    {
        public StateGasGasGas After { get; private set; }
        /// <summary>Steam raised [kg/s].</summary>
        public double SteamProduction { get; private set; }

        public SteamEvaporatorHp(IInputSelection inputSelection)
        {
        }

        /// <summary>
        /// Cools the exhaust gas to 10 K above the steam temperature; returns the heat [kW] taken.
        /// </summary>
        public double CalculateHeatExchanged(IInputSelection inputSelection, double admissionRate, StateGasGas before)
        {
            After = new StateGasGasGas(before);
            After.exhaustOut.ChangeTemperature(before.process.Temperature + 10);
            double heat = (before.exhaustOut.SpecEnthalpy - After.exhaustOut.SpecEnthalpy) * before.exhaustOut.MassFlow * admissionRate / 1000.0;
            SteamProduction = heat / Default.SteamEnthalpy;
            return heat;
        }
    }
}
