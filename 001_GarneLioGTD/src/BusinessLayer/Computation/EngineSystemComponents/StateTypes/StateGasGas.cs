using System;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes
{
    /// <summary>
    /// State after a single-stage boiler: the exhaust gas leaving it and the steam it produced.
    /// </summary>
    public class StateGasGas : ICloneable
    {
        public Gas exhaustOut;
        public Gas process;

        /// <summary>
        /// The exhaust side starts as a copy of the gas before the boiler, the steam side as
        /// saturated steam at the feed water pressure and temperature.
        /// </summary>
        public StateGasGas(StateGasLiquid before)
        {
            exhaustOut = (Gas)before.Gas.Clone();
            process = new Gas(GasType.SaturatedSteam);
            process.ChangePressure(before.Liquid.Pressure);
            process.ChangeTemperature(before.Liquid.Temperature);
        }

        public StateGasGas(StateGasGas state)
        {
            exhaustOut = (Gas)(state.exhaustOut?.Clone() ?? null);
            process = (Gas)(state.process?.Clone() ?? null);
        }

        protected StateGasGas() { }

        public virtual object Clone()
        {
            return new StateGasGas(this);
        }
    }
}
