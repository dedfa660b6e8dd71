/*
 * Holds an exhaust gas state together with two feed water states, low and high pressure, and
 * copies all three deeply through the copy constructor or Clone.
 */
using System;

using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes
{
    public class StateGasLiquidLiquid : ICloneable
    {
        public Liquid LiquidLp { get; set; }
        public Liquid LiquidHp { get; set; }
        public Gas Gas { get; set; }

        public StateGasLiquidLiquid() { }

        public StateGasLiquidLiquid(StateGasLiquidLiquid state)
        {
            // Each part is cloned, so the copy shares no objects with the source; a null part
            // stays null.
            LiquidHp = (Liquid)(state.LiquidHp?.Clone() ?? null);
            LiquidLp = (Liquid)(state.LiquidLp?.Clone() ?? null);
            Gas = (Gas)(state.Gas?.Clone() ?? null);
        }

        /// <summary>
        /// Exhaust gas before the boiler and the feed water of its LP and HP stages.
        /// </summary>
        public StateGasLiquidLiquid(IInputSelection inputSelection, PerformanceData performanceData)
        {
            // Gas comes from the performance data, while the LP and HP liquids are feed water at
            // the boiler's LP and HP steam pressures.
            Gas = BoilerComponent.ExhaustBeforeBoiler(inputSelection, performanceData);
            LiquidLp = BoilerComponent.FeedWater(BoilerComponent.SteamPressureLp);
            LiquidHp = BoilerComponent.FeedWater(BoilerComponent.SteamPressureHp);
        }
        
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
