using System;

using GarneLio.GTD.BusinessLayer.Common;

namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes
{
    public class StateGasLiquid : ICloneable
    {
        public Liquid Liquid { get; set; }
        public Gas Gas { get; set; }

        public StateGasLiquid() { }
        
        /// <summary>
        /// Copies each member through its own Clone. A member that is null stays null in the copy.
        /// </summary>
        public object Clone()
        {
            StateGasLiquid state = new StateGasLiquid();
            state.Liquid = (Liquid)(Liquid?.Clone() ?? null);
            state.Gas = (Gas)(Gas?.Clone() ?? null);
            return state;
        }
    }
}
