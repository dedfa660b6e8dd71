/*
 * Models a tank by its volume and liquid state; Volume is set only through the constructor.
 */
using System;
using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Computation.AnillarySystemComponents
{
    public class Tank : ICloneable
    {
        public StateLiquid Inside { get; set; }

        public double Volume { get; private set; }

        protected Tank()
        { }

        public Tank(double volume, LiquidType liquidType)
        {
            // The liquid type argument is not stored, and Inside stays unset here.
            Volume = volume;
        }

        public Tank(double volume, StateLiquid initialState)
        {
        }

        public object Clone()
        {
            return null;
        }
    }
}
