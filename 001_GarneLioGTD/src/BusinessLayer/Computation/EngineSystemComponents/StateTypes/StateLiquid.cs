/*
 * Wraps one Liquid, either built from a liquid type or given directly, and clones it deeply.
 */
using System;

using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes
{
    /// <summary>
    /// Liquid state.
    /// </summary>
    public class StateLiquid : ICloneable
    {
        /// <summary>
        /// Liquid.
        /// </summary>
        public BusinessLayer.Common.Liquid Liquid { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="liquidType"><see cref="LiquidType"/>.</param>
        public StateLiquid(LiquidType liquidType)
        {
            // Only Air and Ambient create a liquid; any other type leaves Liquid null.
            switch (liquidType)
            {
                case LiquidType.Air: Liquid = new Common.Air(); break;
                case LiquidType.Ambient: Liquid = new Common.Ambient(); break;
            }
        }

        public StateLiquid(GarneLio.GTD.BusinessLayer.Common.Liquid liquid)
        {
            // Keeps the given object rather than a copy, so changes made through either reference
            // are shared.
            Liquid = liquid;
        }

        /// <summary>
        /// Protected constructor - for cloning only.
        /// </summary>
        protected StateLiquid() { }

        public object Clone()
        {
            StateLiquid state = new StateLiquid();
            // Liquid must be set here, because a null Liquid makes this call throw.
            state.Liquid = (Common.Liquid)Liquid.Clone();
            return state;
        }
    }
}
