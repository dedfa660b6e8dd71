using System;

using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes
{
    public class StateGasLiquid : ICloneable
    {
        public Liquid Liquid { get; set; }
        public Gas Gas { get; set; }

        public StateGasLiquid() { }

        /// <summary>
        /// The exhaust gas side under the name the boiler uses.
        /// </summary>
        public Gas exhaustOut { get => Gas; set => Gas = value; }

        public StateGasLiquid(StateGasLiquid state)
        {
            Liquid = (Liquid)(state.Liquid?.Clone() ?? null);
            Gas = (Gas)(state.Gas?.Clone() ?? null);
        }

        /// <summary>
        /// Exhaust gas before the boiler at the turbine outlet state of the performance data, and
        /// the boiler feed water.
        /// </summary>
        public StateGasLiquid(IInputSelection inputSelection, PerformanceData performanceData)
        {
            Gas = BoilerComponent.ExhaustBeforeBoiler(inputSelection, performanceData);
            Liquid = BoilerComponent.FeedWater(BoilerComponent.SteamPressureLp);
        }
        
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
