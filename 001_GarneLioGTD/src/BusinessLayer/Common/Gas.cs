/*
 * Holds the state of a gas stream: its inputs (type, temperature, pressure, mass flow, mass
 * fractions) and the quantities derived from them. Each Change method stores one input and then
 * calls Init, which is defined in another part of this partial class. Clone copies every value as
 * it stands and does not call Init.
 */
using GarneLio.GTD.Common;
using System;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common
{
    public partial class Gas : ICloneable
    {
        public Vapor Vapor { get; set; }
        public double Temperature { get; set; }
        public double MassFlow { get; private set; }
        public double Pressure { get; set; }
        public double Density { get; private set; }
        public double SpecEntropy { get; private set; }
        public double Enthalpy { get; set; }
        public double SpecEnthalpy { get; private set; }
        public double HeatCapacity { get; private set; }
        public double IsentropicCoefficient { get; private set; }
        public double IdealGasConstant { get; private set; }
        public GasType GasType { get; private set; }
        public double MassFractionO2 { get; set; }
        public double MassFractionN2 { get; set; }
        public double MassFractionCo2 { get; set; }
        public double MassFractionH2o { get; set; }
        public double YiSum { get; set; }
        public double Hr { get; set; }

        /// <summary>
        /// Leaves every property at its default and does not call Init. Clone uses this constructor
        /// so that copying does not trigger Init.
        /// </summary>
        public Gas()
        {

        }

        /// <summary>
        /// GasType is assigned before Init runs, so Init already sees the chosen type.
        /// </summary>
        public Gas(GasType gasType)
        {
            GasType = gasType;
            Init();
        }

        /// <summary>
        /// Assigning a settable property such as Temperature directly does not call Init. Use the
        /// Change methods when Init must run.
        /// </summary>
        public void ChangeTemperature(double value)
        {
            Temperature = value;
            Init();
        }

        public void ChangePressure(double value)
        {
            Pressure = value;
            Init();
        }

        public void ChangeGasType(GasType type)
        {
            GasType = type;
            Init();
        }

        public void ChangeMassFlow(double value)
        {
            MassFlow = value;
            Init();
        }

        public void ChangeSpecEntropy(double value)
        {
            SpecEntropy = value;
            Init();
        }

        /// <summary>
        /// All four fractions are stored before the single Init call, so Init runs once on the
        /// complete set instead of on a partly updated mix.
        /// </summary>
        public void ChangeMassFraction(double o2, double n2, double co2, double h2o)
        {
            MassFractionO2 = o2;
            MassFractionN2 = n2;
            MassFractionCo2 = co2;
            MassFractionH2o = h2o;
            Init();
        }

        public object Clone()
        {
            // The copy is filled field by field. It can set the private setters because it is
            // inside the same class. Derived values such as Density come across unchanged, not
            // recomputed.
            Gas gas = new Gas();
            gas.Vapor = Vapor;
            gas.Temperature = Temperature;
            gas.Pressure = Pressure;
            gas.GasType = GasType;
            gas.Density = Density;
            gas.SpecEnthalpy = SpecEnthalpy;
            gas.MassFlow = MassFlow;
            gas.SpecEntropy = SpecEntropy;
            gas.HeatCapacity = HeatCapacity;
            gas.IsentropicCoefficient = IsentropicCoefficient;
            gas.IdealGasConstant = IdealGasConstant;
            gas.MassFractionO2 = MassFractionO2;
            gas.MassFractionN2 = MassFractionN2;
            gas.MassFractionCo2 = MassFractionCo2;
            gas.MassFractionH2o = MassFractionH2o;
            gas.YiSum = YiSum;
            gas.Hr = Hr;
            gas.Enthalpy = Enthalpy;
            return gas;
        }
    }
}
