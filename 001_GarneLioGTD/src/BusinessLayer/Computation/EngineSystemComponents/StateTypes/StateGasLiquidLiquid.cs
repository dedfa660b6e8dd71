using System;

using GarneLio.GTD.BusinessLayer.Common;

namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes
{
    /// <summary>
    /// Holds one gas state and two liquid states, LiquidLp and LiquidHp.
    /// </summary>
    public class StateGasLiquidLiquid : ICloneable
    {
        public Liquid LiquidLp { get; set; }
        public Liquid LiquidHp { get; set; }
        public Gas Gas { get; set; }

        public StateGasLiquidLiquid() { }
        
        /// <summary>
        /// Copies each member through its own Clone. A member that is null stays null in the copy
        /// instead of throwing.
        /// </summary>
        public object Clone()
        {
            StateGasLiquidLiquid state = new StateGasLiquidLiquid();
            state.LiquidHp = (Liquid)(LiquidHp?.Clone() ?? null);
            state.LiquidLp = (Liquid)(LiquidLp?.Clone() ?? null);
            state.Gas = (Gas)(Gas?.Clone() ?? null);
            return state;
        }
    }
}
