using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes
{
    /// <summary>
    /// State after a two-stage (LP/HP) boiler: exhaust gas, HP steam and the LP water/steam side.
    /// </summary>
    public class StateGasGasGas : StateGasGas
    {
        public Gas waterIo;

        public StateGasGasGas(StateGasLiquidLiquid before)
        {
            exhaustOut = (Gas)before.Gas.Clone();
            process = new Gas(GasType.SaturatedSteam);
            process.ChangePressure(before.LiquidHp.Pressure);
            process.ChangeTemperature(before.LiquidHp.Temperature);
            waterIo = new Gas(GasType.WetSteam);
            waterIo.ChangePressure(before.LiquidLp.Pressure);
            waterIo.ChangeTemperature(before.LiquidLp.Temperature);
        }

        /// <summary>
        /// After a further stage: the water side starts as the steam of the state.
        /// </summary>
        public StateGasGasGas(StateGasGas state) : base(state)
        {
            waterIo = (Gas)(state.process?.Clone() ?? null);
        }

        public StateGasGasGas(StateGasGasGas state) : base(state)
        {
            waterIo = (Gas)(state.waterIo?.Clone() ?? null);
        }

        public override object Clone()
        {
            return new StateGasGasGas(this);
        }
    }
}
