using System;

namespace GarneLio.GTD.BusinessLayer.Reports.Xlsx
{
    /// <summary>
    /// An output quantity of the Excel sheets: the unit it is shown in and its decimals.
    /// </summary>
    public class OV
    {
        private OV(string unit, int digits)
        {
            Unit = unit;
            Digits = digits;
        }

        public string Unit { get; }

        public int Digits { get; }

        public static readonly OV Speed = new OV("rpm", 1);
        public static readonly OV MethodResults = new OV("g/kWh", 1);
        public static readonly OV GuaranteedSfoc = new OV("g/kWh", 1);
        public static readonly OV Triangle = new OV(string.Empty, 2);
        public static readonly OV TriangularCurveValue = new OV(string.Empty, 2);
        public static readonly OV LoadSpeed = new OV("rpm", 1);
        public static readonly OV NormalPower = new OV("kW", 0);
        public static readonly OV LoadNormalPower = new OV("kW", 0);
        public static readonly OV ScrShaftPower = new OV("kW", 0);
        public static readonly OV ScrShaftLoad = new OV("kW", 0);
        public static readonly OV ElectricalOutputEngineLoad = new OV("kW", 0);
        public static readonly OV MeanEffectivePressure = new OV("bar", 2);
        public static readonly OV LoadMeanEffPressure = new OV("bar", 2);
        public static readonly OV ScavengeAirPressure = new OV("bar", 2);
        public static readonly OV LoadScavengingAirReceiverPressure = new OV("bar", 2);
        public static readonly OV ScavengeDrainTankPressure = new OV("bar", 3);
        public static readonly OV RelativePressureAtBlowerInlet = new OV("bar", 3);
        public static readonly OV AtmosphericPressure = new OV("bar", 3);
        public static readonly OV BlowerAirCoolerGasSideDifferencialPressure = new OV("mbar", 1);
        public static readonly OV MethodSfoc = new OV("g/kWh", 1);
        public static readonly OV SfocMethod = new OV("g/kWh", 1);
        public static readonly OV LoadSfoc = new OV("g/kWh", 1);
        public static readonly OV LoadSfocPlusTol = new OV("g/kWh", 1);
        public static readonly OV LoadTsfoc = new OV("g/kWh", 1);
        public static readonly OV LoadTsfocPlusTol = new OV("g/kWh", 1);
        public static readonly OV TsfocPlusTol = new OV("g/kWh", 1);
        public static readonly OV TsfocPlusTolDCustom = new OV("g/kWh", 1);
        public static readonly OV LoadTheSfocDifferenceBetweenTheGuaranteeSfoc = new OV("g/kWh", 1);
        public static readonly OV LoadTheSfocOfscpIs = new OV(string.Empty, 0);
        public static readonly OV LoadPercent = new OV("%", 0);
        public static readonly OV RelativeHumidityOfBlowerInletAir = new OV("%", 0);
        public static readonly OV BlowerInletTemperature = new OV("\u00b0C", 1);
        public static readonly OV CoolantTemperature = new OV("\u00b0C", 1);
        public static readonly OV CoolantSeawaterInletTemperature = new OV("\u00b0C", 1);
        public static readonly OV ApproachTemperatureDifference = new OV("K", 1);
        public static readonly OV RangeTemperature = new OV("K", 1);
        public static readonly OV BlowerInletHeightAboveSea = new OV("m", 0);
        public static readonly OV CompressorAirFlow = new OV("kg/s", 2);
        public static readonly OV BlowerInletEvaporativeCooling = new OV(string.Empty, 0);
        public static readonly OV AcqBlowerInletEvaporativeCoolerActive = new OV(string.Empty, 0);
        public static readonly OV BlowerAirCoolerManufacture = new OV(string.Empty, 0);
        public static readonly OV CalculatorsheetActiveCalculation = new OV(string.Empty, 0);
        public static readonly OV ActiveCalculationValue = new OV(string.Empty, 0);
    }

    /// <summary>
    /// Puts values into the form the sheets show: values come in the units of their OV and are
    /// rounded to its decimals; a missing value (null or NaN) stays missing.
    /// </summary>
    public class ConversionService
    {
        public double? ConvertDouble(OV key, double? value)
        {
            return value == null || double.IsNaN(value.Value) ? (double?)null : Math.Round(value.Value, key.Digits);
        }

        /// <summary>
        /// "Yes" or "No"; null when the value is missing.
        /// </summary>
        public string ConvertBool(OV key, bool? value)
        {
            return value == null ? null : value.Value ? "Yes" : "No";
        }

        /// <summary>
        /// A number counts as yes when it is not 0.
        /// </summary>
        public string ConvertBool(OV key, double? value)
        {
            return ConvertBool(key, value == null || double.IsNaN(value.Value) ? (bool?)null : value.Value != 0);
        }

        public string GetUnitAsString(OV key)
        {
            return key.Unit;
        }
    }

    /// <summary>
    /// The output quantities by name, for sheet entries that name their quantity.
    /// </summary>
    public class DataDefinitions
    {
        public static DataDefinitions Instance { get; } = new DataDefinitions();

        /// <summary>
        /// The OV of that name, without a leading "ActiveGroup_"; a quantity of 2 decimals
        /// without unit when there is none of that name.
        /// </summary>
        public OV this[string name]
        {
            get
            {
                var field = typeof(OV).GetField(name.Replace("ActiveGroup_", string.Empty));
                return (OV)field?.GetValue(null) ?? OV.Triangle;
            }
        }
    }

    /// <summary>
    /// The check boxes of the sheet templates.
    /// </summary>
    public static class Row
    {
        /// <summary>
        /// The state of the named check box: 2 when checked. The templates here have none, and the
        /// values they decide on are shown converted, as with a checked box.
        /// </summary>
        public static int checkbox(string name)
        {
            return 2;
        }
    }

    public static class Functions
    {
        /// <summary>
        /// Reports an exception that ended filling a sheet.
        /// </summary>
        public static void ShowEception(Exception exception)
        {
            System.Diagnostics.Trace.TraceError(exception.ToString());
        }
    }

    public static class ConversionExtensions
    {
        /// <summary>
        /// NaN for a value of 0 (within 1e-9), which the sheets show as empty; others unchanged.
        /// </summary>
        public static double? ConvertZeroIntervalToNaN(this double? value)
        {
            return value != null && Math.Abs(value.Value) < 1e-9 ? double.NaN : value;
        }
    }
}
