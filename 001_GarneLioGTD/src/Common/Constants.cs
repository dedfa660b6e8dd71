namespace GarneLio.GTD.Common.Constants
{
    /// <summary>
    /// All values are in SI base units: kg/mol, K, Pa, J/kg and J/kg/K.
    /// </summary>
    public class Constants
    {
        // Universal gas constant <J/K/mol>
        public const double Runi = 8.31451;

        // Temperature Constants <K>
        public const double T0C = 273.15;
        /// <summary>
        /// Tstd equals T0C plus 25, so 273.15 + 25 = 298.15 K.
        /// </summary>
        public const double Tstd = 298.15;

        // Molecular Weight <kg/mol>
        public const double MAir = 0.02897;
        public const double Mh2o = 0.018016;
        public const double Mo2 = 0.031999;
        public const double Mn2 = 0.028013;
        public const double Mar = 0.039948;
        public const double Mco2 = 0.044009;
        public const double Mo = 0.015995;
        public const double Mn = 0.0140065;
        public const double Mh = 0.0010077;
        public const double Mc = 0.01201;
        public const double Mh2 = 0.00201588;
        public const double Mch4 = 0.01604246;
        public const double Mc12h24 = 0.16831896;
        public const double MExh = 0.02895;

        // Specific heat capacity constants     <J/kg/K>
        public const double CpAir0 = 1000;
        public const double CpAir1 = 1008;
        public const double CpExh0 = 1040;
        public const double CpExh1 = 1111;

        // Atmospheric mole fraction     <dry, kmol x/kmol dry>
        public const double Pamb = 100000;             //  Ambient pressure <Pa>
        /// <summary>
        /// Yo2dry and Yn2dry add up to exactly 1.0, since 0.2325 + 0.7675 = 1.0.
        /// </summary>
        public const double Yo2dry = 0.2325;           // Air
        public const double Yn2dry = 0.7675;           // Air
        public const double Yco2dry = 0;

        // Fuel Combustion Stoichiometric Exchange  <kmol x/kmol carbon unit>
        public const double GasFuelCompositionNc = 1;
        public const double GasFuelCompositionNh = 4;
        public const double GasFuelCompositionNo = 0;
        public const double GasFuelCompositionNn = 0;
        public const double MdoFuelCompositionNc = 12;
        public const double MdoFuelCompositionNh = 24;
        public const double MdoFuelCompositionNo = 0;
        public const double MdoFuelCompositionNn = 0;
        /// <summary>
        /// This equals Nc × Mc + Nh × Mh for the gas composition: 1 × 0.01201 + 4 × 0.0010077 =
        /// 0.0160408 kg/mol.
        /// </summary>
        public const double GasFuelM = 0.0160408;
        /// <summary>
        /// The same rule applies for the MDO composition: 12 × 0.01201 + 24 × 0.0010077 = 0.1683048
        /// kg/mol.
        /// </summary>
        public const double MdoFuelM = 0.1683048;

        // Fuel Calorific value<J/kg>
        public const double LhvMdo = 42.7e06;
        public const double LhvMethane = 50.0e06;
        public const double LhvAmmonia = 18.6e06;
        public const double LhvMethanol = 19.9e06;
        public const double LhvLngEedi = 48.0e06;

        // The engine series left out of the turbocharger field lookup by engine name; no shipped engine belongs to it.
        public const string _500MC_S50_MC_C2_5Series = "GL-50C";

        public static class ExhaustGas
        {
            // Heat flow from enthalpy flow: J/s to kW
            public const double HeatToEnthalpy = 1.0e-03;
        }

        // Point of the exhaust gas temperature table read for the boiler inlet: load <%>, air temperature <degC>
        public static class BoilerExhaustTemperatureExtraCoords
        {
            public const double X = 100;
            public const double Y = 25;
        }
    }
}
