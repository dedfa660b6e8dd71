using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents;
using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes;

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
            // Power is computed only when IsLgipr holds for the engine type. Otherwise it stays 0.
            if (inputSelection.EngineType.IsLgipr())
            {
                this.Power = new EngineRatingFieldModel().Compute(inputSelection.EngineType, inputSelection.FuelType, inputSelection.EngineMode, inputSelection.AmbientConditions, ResultValue.ShaftPowerCorr).Data[ResultValue.ShaftPowerCorr].Value;
                // Me_E14ge72 replaces the first result with the Me_E14ge rating result scaled by
                // 0.9206, so 10000 kW becomes 9206 kW.
                if (inputSelection.EngineType == EngineType.Me_E14ge72)
                {
                    this.Power = new EngineRatingFieldModel().Compute(EngineType.Me_E14ge, inputSelection.FuelType, inputSelection.EngineMode, inputSelection.AmbientConditions, ResultValue.ShaftPowerCorr).Data[ResultValue.ShaftPowerCorr].Value;
                    this.Power *= 0.9206;
                }
            }
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Computes.
        /// </summary>
        public void Compute(BypassComponent bypass)
        {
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
