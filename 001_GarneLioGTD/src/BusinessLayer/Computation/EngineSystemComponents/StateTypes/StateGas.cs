using System;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes
{
    /// <summary>
    /// Gas state, the gas twin of StateLiquid.
    /// </summary>
    public class StateGas : ICloneable
    {
        public Gas Gas { get; set; }

        public StateGas(GasType gasType)
        {
            Gas = new Gas(gasType);
        }

        /// <summary>
        /// Stores the given instance as is.
        /// </summary>
        public StateGas(Gas gas)
        {
            Gas = gas;
        }

        /// <summary>
        /// A state of the given air as scavenge air gas.
        /// </summary>
        public StateGas(Air air) : this(GasType.ScavengeAir)
        {
        }

        /// <summary>
        /// Protected constructor - for cloning only.
        /// </summary>
        protected StateGas() { }

        public object Clone()
        {
            StateGas state = new StateGas();
            state.Gas = (Gas)(Gas?.Clone() ?? null);
            return state;
        }
    }
}
