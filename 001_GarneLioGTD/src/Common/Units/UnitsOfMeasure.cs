using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.Units
{
    /// <summary>
    /// Defines the units of measurement.
    /// </summary>
    [Serializable]
    public enum UnitsOfMeasure
    {
        /// <summary>Unit: -.</summary>
        [XmlEnum("-")]
        Ratio,

        /// <summary>Unit: %.</summary>
        [XmlEnum("%")]
        Percent,

        /// <summary>Unit: s.</summary>
        [XmlEnum("s")]
        Sec,

        /// <summary>Unit: min.</summary>
        [XmlEnum("min")]
        Min,

        /// <summary>Unit: h.</summary>
        [XmlEnum("h")]
        Hour,

        /// <summary>Unit: W.</summary>
        [XmlEnum("W")]
        Watt,

        /// <summary>Unit: kW.</summary>
        [XmlEnum("kW")]
        Kilowatt,

        /// <summary>Unit: kWe.</summary>
        [XmlEnum("kWe")]
        Kwe,

        /// <summary>Unit: bhp.</summary>
        [XmlEnum("bhp")]
        Bhp,

        /// <summary>Unit: m.</summary>
        [XmlEnum("m")]
        Meter,

        /// <summary>Unit: km.</summary>
        [XmlEnum("km")]
        Kilometer,

        /// <summary>Unit: cm.</summary>
        [XmlEnum("cm")]
        Centimeter,

        /// <summary>Unit: mm.</summary>
        [XmlEnum("mm")]
        Millimeter,

        /// <summary>Unit: °CA.</summary>
        [XmlEnum("°CA")]
        Degree,

        /// <summary>Unit: m³.</summary>
        [XmlEnum("m³")]
        CubicMeter,

        /// <summary>Unit: lt.</summary>
        [XmlEnum("lt")]
        Lt,

        /// <summary>Unit: Pascal.</summary>
        [XmlEnum("Pascal")]
        Pascal,

        /// <summary>Unit: mmWg.</summary>
        [XmlEnum("mm WC")]
        MmWg,

        /// <summary>Unit: bar.</summary>
        [XmlEnum("bar")]
        Bar,

        /// <summary>Unit: mbar.</summary>
        [XmlEnum("mbar")]
        Mbar,

        /// <summary>Unit: bar g.</summary>
        [XmlEnum("bar g")]
        BarG,

        /// <summary>Unit: m/s.</summary>
        [XmlEnum("m/s")]
        MeterPerSecond,

        /// <summary>Unit: rps.</summary>
        [XmlEnum("rps")]
        Rps,

        /// <summary>Unit: rpm.</summary>
        [XmlEnum("rpm")]
        Rpm,

        /// <summary>Unit: kg.</summary>
        [XmlEnum("kg")]
        Kilogram,

        /// <summary>Unit: t.</summary>
        [XmlEnum("t")]
        Ton,

        /// <summary>Unit: g.</summary>
        Gram,

        /// <summary>Unit: K.</summary>
        [XmlEnum("K")]
        Kelvin,

        /// <summary>Unit: °C.</summary>
        [XmlEnum("°C")]
        DegCelsius,

        /// <summary>Unit: kg/m³.</summary>
        [XmlEnum("kg/m³")]
        KgPerCubicMeter,

        /// <summary>Unit: m³/s.</summary>
        [XmlEnum("m³/s")]
        CubicMeterPerS,

        /// <summary>Unit: m³/min.</summary>
        [XmlEnum("m³/min")]
        CubicMeterPerMin,

        /// <summary>Unit: m³/h.</summary>
        [XmlEnum("m³/h")]
        CubicMeterPerHour,

        /// <summary>Unit: l/h.</summary>
        [XmlEnum("l/h")]
        LiterPerHour,

        /// <summary>Unit: kg/s.</summary>
        [XmlEnum("kg/s")]
        KgPerS,

        /// <summary>Unit: kg/min.</summary>
        [XmlEnum("kg/min")]
        KgPerMin,

        /// <summary>Unit: kg/h.</summary>
        [XmlEnum("kg/h")]
        KgPerHour,

        /// <summary>Unit: t/h.</summary>
        [XmlEnum("t/h")]
        TonPerHour,

        /// <summary>Unit: g/h.</summary>
        [XmlEnum("g/h")]
        GramPerH,

        /// <summary>Unit: J/kg.</summary>
        [XmlEnum("J/kg")]
        JPerKg,

        /// <summary>Unit: kJ/kg.</summary>
        [XmlEnum("kJ/kg")]
        KjPerKg,

        /// <summary>Unit: J/kgK.</summary>
        [XmlEnum("J/kgK")]
        JPerKgK,

        /// <summary>Unit: kJ/kgK.</summary>
        [XmlEnum("kJ/kgK")]
        KjPerKgK,

        /// <summary>Unit: W/(m²K).</summary>
        [XmlEnum("W/(m²K)")]
        WattPerSquareMetersKelvin,

        /// <summary>Unit: kW/(m²K).</summary>
        [XmlEnum("kW/(m²K)")]
        KiloWattPerSquareMetersKelvin,

        /// <summary>Unit: m²K/W.</summary>
        [XmlEnum("m²K/W")]
        SquareMetersKelvinPerWatt,

        /// <summary>Unit: m²K/kW.</summary>
        [XmlEnum("m²K/kW")]
        SquareMetersKelvinPerKiloWatt,

        /// <summary>Unit: J/Nm3.</summary>
        [XmlEnum("J/Nm3")]
        JPerCubicmeter,

        /// <summary>Unit: MJ/Nm3.</summary>
        [XmlEnum("MJ/Nm3")]
        MegaJPerCubicmeter,

        /// <summary>Unit: kg/J.</summary>
        [XmlEnum("kg/J")]
        KgPerJ,

        /// <summary>Unit: kg/(kW min).</summary>
        [XmlEnum("kg/(kW min)")]
        KgPerKwMin,

        /// <summary>Unit: kg/kWh.</summary>
        [XmlEnum("kg/kWh")]
        KgPerKwH,

        /// <summary>Unit: g/kWh.</summary>
        [XmlEnum("g/kWh")]
        GramPerKwH,

        /// <summary>Unit: Pa kg.</summary>
        [XmlEnum("Pa kg")]
        PascalKg,

        /// <summary>Unit: m²/s.</summary>
        [XmlEnum("m²/s")]
        SquareMetersPerSecond,

        /// <summary>Unit: mm²/s.</summary>
        [XmlEnum("mm²/s")]
        SquareMilliMetersPerSecond,

        /// <summary>Unit: kgm².</summary>
        [XmlEnum("kgm²")]
        KgQuadtratMeter,

        /// <summary>Unit: Nm³/s.</summary>
        [XmlEnum("Nm³/s")]
        NormCubicMeterPerSecond,

        /// <summary>Unit: Nm³/h.</summary>
        [XmlEnum("Nm³/h")]
        NormCubicMeterPerHour,

        /// <summary>Unit: m²/m.</summary>
        [XmlEnum("m²/m")]
        QuadratMeterPerMeter,

        /// <summary>Unit: m²/mm.</summary>
        [XmlEnum("m²/mm")]
        QuadratMeterPerMillimeter,

        /// <summary>Unit: m³/Ws.</summary>
        [XmlEnum("m³/Ws")]
        CubicMeterPerWattSecond,

        /// <summary>Unit: m³/MWh.</summary>
        [XmlEnum("m³/MWh")]
        CubicMeterPerMegaWattHour,

        /// <summary>Unit: dm³/kWh.</summary>
        [XmlEnum("dm³/kWh")]
        CubicDecimeterPerKiloWattHour,

        /// <summary>Unit: l/Mwh.</summary>
        [XmlEnum("l/Mwh")]
        LiterPerMwHour,

        /// <summary>Unit: J/Ws.</summary>
        [XmlEnum("J/Ws")]
        JoulePerWattSecond,

        /// <summary>Unit: J/Wh.</summary>
        [XmlEnum("J/Wh")]
        JoulePerWattHour,

        /// <summary>Unit: kJ/kWh.</summary>
        [XmlEnum("kJ/kWh")]
        KjPerKwH,

        /// <summary>Unit: J.</summary>
        [XmlEnum("J")]
        Joule,
    }
}
