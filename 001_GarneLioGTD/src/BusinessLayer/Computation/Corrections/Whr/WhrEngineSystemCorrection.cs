/*
 * Derives an aged power turbine result from a base WHR load result by multiplying its values with
 * fixed factors. Only baseResultWhr is read, and only ageResultWhr's PowerTurbinePower is written;
 * the engine system, ancillary system and age arguments are not used.
 */
using GarneLio.GTD.Common.Enums;

using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;

namespace GarneLio.GTD.BusinessLayer.Computation.Corrections.Whr
{
    public class WhrEngineSystemCorrection
    {
        #region Members
        /// <summary>
        /// The power, gas flow and efficiency factors are set once in the constructor and never
        /// changed afterward.
        /// </summary>
        private readonly double mePowerTurbinePowerAgeFactor;
        private readonly double mePowerTurbineGasFlowAgeFactor;
        private readonly double mePowerTurbineEffAgeFactor;
        #endregion Members


        #region Constructors
        public WhrEngineSystemCorrection()
        {
            this.mePowerTurbinePowerAgeFactor = 0.94;
            this.mePowerTurbineGasFlowAgeFactor = 0.88;
            this.mePowerTurbineEffAgeFactor = 0.98;
        }
        #endregion Constructors

        #region Methods
        public void SetAgeCorrectedLoadResultWhr(EngineSystem engineSystem, AncillarySystem ancillarySystem, AgeCondition age, LoadResultWhr baseResultWhr, LoadResultWhr ageResultWhr)
        {
            // Each value is scaled: power 1000 kW becomes 940, volume flow and stack loss power
            // take 0.88, temperature 1.031, pressure 0.98 and efficiency 0.98. Cv is copied
            // unchanged, and a new ShaftResult replaces the previous one.
            ageResultWhr.PowerTurbinePower = new ShaftResult(baseResultWhr.PowerTurbinePower.Power * this.mePowerTurbinePowerAgeFactor,
                                                              baseResultWhr.PowerTurbinePower.VolumeFlow * this.mePowerTurbineGasFlowAgeFactor,
                                                              baseResultWhr.PowerTurbinePower.Temperature * 1.031,
                                                              baseResultWhr.PowerTurbinePower.Pressure * 0.98,
                                                              baseResultWhr.PowerTurbinePower.Cv,
                                                              baseResultWhr.PowerTurbinePower.StackLossPower * this.mePowerTurbineGasFlowAgeFactor,
                                                              this.mePowerTurbineEffAgeFactor * baseResultWhr.PowerTurbinePower.Efficiency);
        }
        #endregion Methods

        #region Private methods
        private double GetMEPowerTurbinePowerAgeFactor(AgeCondition a)
        {
            return 0;
        }

        private double GetMEPowerTurbineGasFlowXAgeFactor(AgeCondition a)
        {
            return 0;
        }

        private double GetMEPowerTurbineEfficiencyAgeFactor(AgeCondition a)
        {
            return 0;
        }
        #endregion Private methods
    }
}
