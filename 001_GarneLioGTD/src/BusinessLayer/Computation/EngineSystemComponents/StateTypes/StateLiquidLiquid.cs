/*
 * Holds a high temperature and a low temperature liquid, each created from a liquid type, and
 * clones both deeply.
 */
using System;

using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes
{
    public class StateLiquidLiquid : ICloneable
    {
        public Liquid LiquidHt { get; set; }
        public Liquid LiquidLt { get; set; }

        public StateLiquidLiquid() { }
        public StateLiquidLiquid(LiquidType liquidTypeHt, LiquidType liquidTypeLt) 
        {
            // Only Air and Ambient create a liquid; any other type leaves that side null, and
            // Clone carries it over as null.
            switch (liquidTypeHt)
            {
                case LiquidType.Air: LiquidHt = new Air(); break;
                case LiquidType.Ambient: LiquidHt = new Ambient(); break;
            }
            switch (liquidTypeLt)
            {
                case LiquidType.Air: LiquidLt = new Air(); break;
                case LiquidType.Ambient: LiquidLt = new Ambient(); break;
            }
        }

        public object Clone()
        {
            StateLiquidLiquid state = new StateLiquidLiquid();
            state.LiquidHt = (Liquid)(LiquidHt?.Clone() ?? null);
            state.LiquidLt = (Liquid)(LiquidLt?.Clone() ?? null);
            return state;
        }
    }
}
