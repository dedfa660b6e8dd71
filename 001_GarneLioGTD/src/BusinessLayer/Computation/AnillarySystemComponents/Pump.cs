/*
 * Holds a pump's design-point flow, head and efficiencies and derives its power demand from them.
 * The full design-point constructor stores these values and computes Power0. Power starts equal to
 * Power0 but stays publicly settable, while the design values can only be set inside the class.
 */
using System;

namespace GarneLio.GTD.BusinessLayer.Computation.AnillarySystemComponents
{
    using EngineSystemComponents.StateTypes;
    using GarneLio.GTD.Common.Enums;
    using GarneLio.GTD.Common.Interfaces;

    public class Pump : ICloneable
    {
        public StateLiquid Before { get; set; }

        public StateLiquid After { get; set; }

        public double Power { get; set; }


        /// <summary>
        /// Kept apart from Power, so a later change to Power leaves the design value untouched.
        /// </summary>
        public double Power0 { get; private set; }

        public double DeliveryHead0 { get; private set; }

        public double VolumeFlow0 { get; private set; }

        public double EtaElectric0 { get; private set; }

        public double EtaHydraulic0 { get; private set; }



        protected Pump()
        { }

        public Pump(double volumeFlow0, LiquidType liquidType)
        {
        }

        public Pump(double volumeFlow0, LiquidType liquidType, double deliveryHead0)
        {
        }

        /// <summary>
        /// Volume flow [m3/s], delivery head [m]; the power [kW] follows from rho * g * H * Q and
        /// both efficiencies.
        /// </summary>
        public Pump(double volumeFlow0, LiquidType liquidType, double deliveryHead0, double etaElectric0, double etaHydraulic0)
        {
            VolumeFlow0 = volumeFlow0;
            DeliveryHead0 = deliveryHead0;
            EtaElectric0 = etaElectric0;
            EtaHydraulic0 = etaHydraulic0;
            // Any liquid other than fuel oil is treated as water.
            double density = liquidType == LiquidType.FuelOil ? Default.FuelOilDensity : Default.WaterDensity;
            // Hydraulic power ρ g H Q is divided by both efficiencies and by 1000. For example,
            // with 1000 × 9.81 × 30 m × 0.1 m3/s = 29430 and efficiencies 0.9 and 0.8, the result
            // is 29430 / 0.72 / 1000 ≈ 40.9 kW.
            Power0 = density * Default.Gravity * deliveryHead0 * volumeFlow0 / (etaElectric0 * etaHydraulic0) / 1000.0;
            Power = Power0;
        }

        public Pump(StateLiquid initialState, double deliveryHead0)
        {
        }

        public Pump(StateLiquid initialState, double deliveryHead0, double etaElectric0, double etaHydraulic0)
        {
        }

        public object Clone()
        {
            return null;
        }
    }
}
