// Stand-in for NISTAgent, the wrapper over a native fluid property library (not to be had here):
// only the members this program calls. Water and steam come from plain correlations: Kell's
// density and a quadratic cp fit for liquid water (0..150 °C), Antoine equations for the saturation
// pressure, steam as an ideal gas.
using System;

namespace GarneLio.GTD.BusinessLayer.Common.Units
{
    /// <summary>Which region of the water/steam states a property is asked for.</summary>
    public enum FunctionReturnFilter
    {
        /// <summary>Saturated steam at the state's temperature.</summary>
        Saturated,

        /// <summary>Steam above its saturation temperature at the state's pressure.</summary>
        Overheated
    }

    /// <summary>Property asked of a gas state.</summary>
    public enum FunctionReturnProperty
    {
        Pressure,
        Density,
        SpecEnthalpy,
        HeatCapacity
    }

    /// <summary>
    /// Water and steam properties in SI units (K, Pa, kg/m3, J/kg, J/kg/K); enthalpy counts from
    /// liquid water at 273.15 K.
    /// </summary>
    public static class NISTAgent
    {
        private const double T0 = 273.15;

        /// <summary>Gas constant of water vapour (J/kg/K).</summary>
        private const double Rsteam = 461.5;

        /// <summary>Evaporation enthalpy at 0 °C (J/kg) and cp of steam (J/kg/K).</summary>
        private const double Hevaporation0 = 2501000.0;
        private const double CpSteam = 1870.0;

        /// <summary>A property and whether it could be had for the state.</summary>
        public class PropertyValue
        {
            public bool HasError { get; set; }

            public double Value { get; set; }
        }

        /// <summary>
        /// Liquid water at Temperature and Pressure; setting SpecEnthalpy moves Temperature to it.
        /// </summary>
        public class LiquidState
        {
            public double Temperature { get; set; }

            public double Pressure { get; set; }

            public double Density
            {
                get
                {
                    double t = this.Temperature - T0;
                    return (999.83952 + 16.945176 * t - 7.9870401e-3 * t * t - 46.170461e-6 * Math.Pow(t, 3) + 105.56302e-9 * Math.Pow(t, 4) - 280.54253e-12 * Math.Pow(t, 5)) / (1 + 16.879850e-3 * t);
                }
            }

            public double HeatCapacity
            {
                get
                {
                    double t = this.Temperature - T0;
                    return 4217.6 - 1.6158 * t + 0.015958 * t * t;
                }
            }

            public double SpecEnthalpy
            {
                get
                {
                    double t = this.Temperature - T0;
                    return 4217.6 * t - 1.6158 / 2 * t * t + 0.015958 / 3 * t * t * t;
                }

                set
                {
                    // Newton steps on h(T), whose slope is cp.
                    this.Temperature = T0 + value / 4190.0;
                    for (int i = 0; i < 5; i++)
                    {
                        this.Temperature -= (this.SpecEnthalpy - value) / this.HeatCapacity;
                    }
                }
            }
        }

        /// <summary>Steam at Temperature and Pressure.</summary>
        public class GasState
        {
            public double Temperature { get; set; }

            public double Pressure { get; set; }

            /// <summary>
            /// HasError when the temperature is outside 273.16..647.096 K, or when overheated
            /// steam is asked for at or below the saturation temperature.
            /// </summary>
            public PropertyValue GetErrorFreeProperty(FunctionReturnFilter filter, FunctionReturnProperty property)
            {
                double saturationPressure = SaturationPressure(this.Temperature);
                double pressure = filter == FunctionReturnFilter.Saturated ? saturationPressure : this.Pressure;
                PropertyValue result = new PropertyValue();
                result.HasError = double.IsNaN(saturationPressure) || (filter == FunctionReturnFilter.Overheated && this.Pressure >= saturationPressure);
                switch (property)
                {
                    case FunctionReturnProperty.Pressure:
                        result.Value = pressure;
                        break;
                    case FunctionReturnProperty.Density:
                        result.Value = pressure / (Rsteam * this.Temperature);
                        break;
                    case FunctionReturnProperty.SpecEnthalpy:
                        result.Value = Hevaporation0 + CpSteam * (this.Temperature - T0);
                        break;
                    default:
                        result.Value = CpSteam;
                        break;
                }

                return result;
            }
        }

        /// <summary>Antoine equations of water (mmHg, °C), 1..100 °C and 99..374 °C; NaN outside.</summary>
        private static double SaturationPressure(double temperature)
        {
            double t = temperature - T0;
            if (t < 0.01 || t > 373.946)
            {
                return double.NaN;
            }

            double log10MmHg = t <= 100 ? 8.07131 - 1730.63 / (233.426 + t) : 8.14019 - 1810.94 / (244.485 + t);
            return Math.Pow(10, log10MmHg) * 133.322;
        }
    }
}
