/*
 * Finds the scavenge air state after the cooler and the cooling water it needs. The constructor
 * keeps the cooler count and data from the input selection. Compute clones the compressor outlet
 * gas, sets the clone's temperature and pressure, then derives heat flow, water mass flow and
 * water outlet temperature. Before keeps the instance that was passed in.
 */
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.Constants;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents
{
    /// <summary>
    /// Scavenge air cooler: cools the compressed air to the cooling water inlet temperature plus
    /// the cooler approach.
    /// </summary>
    public class CoolerComponent
    {
        #region properties
        public int Number { get; private set; }
        public ScavengeAirCooler Cooler { get; private set; }
        public Gas Before { get; private set; }
        public Gas After { get; private set; }
        /// <summary>Heat given to the cooling water [kW].</summary>
        public double HeatFlow { get; private set; }
        /// <summary>Cooling water mass flow [kg/s].</summary>
        public double WaterMassFlow { get; private set; }
        /// <summary>Cooling water inlet and outlet temperature [K].</summary>
        public double WaterTemperatureIn { get; private set; }
        public double WaterTemperatureOut { get; private set; }
        #endregion

        public CoolerComponent(IInputSelection inputSelection)
        {
            Number = inputSelection.ScavengeAirCoolerNumber;
            Cooler = inputSelection.ScavengeAirCooler;
        }

        public void Compute(Gas compressorOutlet, AmbientCondition currentCondition)
        {
            Before = compressorOutlet;
            WaterTemperatureIn = currentCondition.WaterTempBeforeSac;
            // Works on a clone so that changing After leaves the compressor outlet, held in
            // Before, as it is.
            After = (Gas)compressorOutlet.Clone();
            After.ChangeTemperature(WaterTemperatureIn + Default.ScavAirCoolerApproach);
            // The pressure drop is given in bar, so 1e5 turns it into Pa; with no cooler data
            // there is no drop.
            After.ChangePressure(compressorOutlet.Pressure - (Cooler?.AirPressureDrop ?? 0) * 1e5);
            // Dividing by 1000 turns W into kW: 10 kg/s cooled by 100 K gives 10·cp·100/1000 = cp
            // kW.
            HeatFlow = compressorOutlet.MassFlow * Constants.CpAir1 * (compressorOutlet.Temperature - After.Temperature) / 1000.0;
            WaterMassFlow = HeatFlow / (Default.WaterHeatCapacity * Default.ScavAirCoolerWaterTemperatureRise);
            WaterTemperatureOut = WaterTemperatureIn + Default.ScavAirCoolerWaterTemperatureRise;
        }
    }
}
