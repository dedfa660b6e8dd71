using GarneLio.GTD.BusinessLayer.Common.Units;
using GarneLio.GTD.Common.Constants;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common
{
    /// <summary>
    /// The derived properties of Gas. Steam comes from the fluid property agent; air and exhaust
    /// gas are ideal gas mixtures of O2, N2, CO2 and H2O after their mass fractions (dry air or
    /// exhaust gas while no fraction is set).
    /// </summary>
    public partial class Gas
    {
        /// <summary>
        /// Volume flow [m3/s] of the mass flow.
        /// </summary>
        public double Volume
        {
            get { return MassFlow / Density; }
        }

        /// <summary>
        /// Recalculates Density, SpecEnthalpy (from 0 °C), HeatCapacity, IsentropicCoefficient and
        /// IdealGasConstant from GasType, Temperature, Pressure and the mass fractions, and brings
        /// the Vapor to the new state.
        /// </summary>
        private void Init()
        {
            if (GasType == GasType.SaturatedSteam || GasType == GasType.WetSteam || GasType == GasType.OverheatedSteam)
            {
                var steam = new NISTAgent.GasState { Temperature = Temperature, Pressure = Pressure };
                var filter = GasType == GasType.OverheatedSteam ? FunctionReturnFilter.Overheated : FunctionReturnFilter.Saturated;
                IdealGasConstant = Constants.Runi / Constants.Mh2o;
                Density = steam.GetErrorFreeProperty(filter, FunctionReturnProperty.Density).Value;
                SpecEnthalpy = steam.GetErrorFreeProperty(filter, FunctionReturnProperty.SpecEnthalpy).Value;
                HeatCapacity = steam.GetErrorFreeProperty(filter, FunctionReturnProperty.HeatCapacity).Value;
            }
            else
            {
                double fractions = MassFractionO2 + MassFractionN2 + MassFractionCo2 + MassFractionH2o;
                IdealGasConstant = fractions > 0
                    ? Constants.Runi * (MassFractionO2 / Constants.Mo2 + MassFractionN2 / Constants.Mn2 + MassFractionCo2 / Constants.Mco2 + MassFractionH2o / Constants.Mh2o) / fractions
                    : Constants.Runi / (GasType == GasType.ExhaustGas ? Constants.MExh : Constants.MAir);

                // cp rises linearly from its value at 0 °C (index 0) to its value at 500 °C (index 1).
                double rise = (Temperature - Constants.T0C) / 500.0;
                HeatCapacity = GasType == GasType.ExhaustGas
                    ? Constants.CpExh0 + (Constants.CpExh1 - Constants.CpExh0) * rise
                    : Constants.CpAir0 + (Constants.CpAir1 - Constants.CpAir0) * rise;
                SpecEnthalpy = HeatCapacity * (Temperature - Constants.T0C);
                Density = Temperature > 0 ? Pressure / (IdealGasConstant * Temperature) : 0;
            }

            IsentropicCoefficient = HeatCapacity / (HeatCapacity - IdealGasConstant);
            if (Vapor != null && Temperature > 0)
            {
                Vapor.UpdateGasProperties(Temperature, Pressure, MassFlow);
            }
        }
    }
}
