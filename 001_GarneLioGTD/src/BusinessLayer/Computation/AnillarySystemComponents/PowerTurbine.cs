using System;
using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents;
using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes;

using GarneLio.GTD.Common.Constants;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.Computation.AnillarySystemComponents
{
    public class PowerTurbine
    {
        #region Members
        private readonly double gearboxEfficiency;
        private readonly StateGas shaftPower;
        private readonly StateGas electricalPower;
        private readonly bool ratingFieldPower;
        #endregion Members


        #region Properties
        /// <summary>
        /// Power [kW].
        /// </summary>
        public double Power { get; set; }

        /// <summary>
        /// State gas before.
        /// </summary>
        public StateGas Before { get; set; }

        /// <summary>
        /// State gas after.
        /// </summary>
        public StateGas After { get; set; }

        /// <summary>
        /// Mechanical efficiency.
        /// </summary>
        public double MechanicalEfficiency;

        /// <summary>
        /// Isentropic efficiency.
        /// </summary>
        public double IsentropicEfficiency;

        /// <summary>
        /// Effective power.
        /// </summary>
        public double EffectivePower;
        #endregion Properties


        #region Constructors
        public PowerTurbine() 
        {
            // The parameterised constructor chains here, so gearbox efficiency and both internal
            // states are set on every construction path.
            this.gearboxEfficiency = GlobalConstants.MePowerTurbineGearboxEfficiency;
            this.shaftPower = new StateGas(new Common.Air());
            this.electricalPower = new StateGas(new Common.Air());
        }

        public PowerTurbine(IInputSelection inputSelection) : this()
        {
            // Power is set here only when IsLgipr holds for the engine type; otherwise Compute
            // takes it from the bypassed gas.
            if (inputSelection.EngineType.IsLgipr())
            {
                this.ratingFieldPower = true;
                this.Power = new EngineRatingFieldModel().Compute(inputSelection.EngineType, inputSelection.FuelType, inputSelection.Engine.DimensioningMode, inputSelection.Conditions, ResultValue.ShaftPowerCorr).Data[ResultValue.ShaftPowerCorr].ValueInUnit;
                // Me_E14ge72 replaces the first result with the Me_E14ge rating result scaled by
                // 0.9206, so 10000 kW becomes 9206 kW.
                if (inputSelection.EngineType.Name == EngineType.Me_E14ge72.Name)
                {
                    this.Power = new EngineRatingFieldModel().Compute(EngineType.Me_E14ge, inputSelection.FuelType, inputSelection.Engine.DimensioningMode, inputSelection.Conditions, ResultValue.ShaftPowerCorr).Data[ResultValue.ShaftPowerCorr].ValueInUnit;
                    this.Power *= 0.9206;
                }
            }
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Computes.
        /// The power [kW] of the bypassed exhaust gas expanding from Before to the pressure of
        /// After, which takes the outlet temperature, and the effective power after the
        /// mechanical and gearbox losses. Designs with a rating field power keep that power.
        /// </summary>
        public void Compute(BypassComponent bypass)
        {
            double expansion = 1 - Math.Pow(this.After.Gas.Pressure / this.Before.Gas.Pressure, 0.34 / 1.34);
            if (!this.ratingFieldPower)
                this.Power = bypass.MassFlow * Constants.CpExh1 * this.Before.Gas.Temperature * expansion / 1000.0 * this.IsentropicEfficiency;
            this.After.Gas.ChangeTemperature(this.Before.Gas.Temperature * (1 - expansion * this.IsentropicEfficiency));
            this.EffectivePower = this.Power * this.MechanicalEfficiency * this.gearboxEfficiency;
        }
        #endregion Methods

        #region ICloneable
        /// <summary>
        /// The copy gets only constructor defaults. No property or field values are carried over
        /// from the source.
        /// </summary>
        public object Clone()
        {
            PowerTurbine powerTurbine = new PowerTurbine();

            return powerTurbine;
        }
        #endregion ICloneable
    }
}
