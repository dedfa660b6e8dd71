/*
 * Converts values between units of measure by passing every conversion through a shared base unit.
 * A static list of unit groups is filled once, when the class is first used, and each group holds
 * one converter per unit. A conversion finds the group of the source unit and turns the value into
 * the base unit. It then finds the group of the target unit and turns the base value into the
 * target unit. Unit2Str supplies display labels separately and takes no part in the arithmetic.
 */
using System.Collections.Generic;
using System.Linq;

namespace GarneLio.GTD.Common.Units
{
    /// <summary>
    /// The class is static and keeps no instance state; the static constructor builds the lookup
    /// table in conversionList before any member runs.
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// FindGroup searches this list front to back, so the order of the Add calls below decides
        /// which group wins when a unit appears in more than one group; no shown code changes the
        /// list after the static constructor.
        /// </summary>
        private static readonly List<UnitOfMeasureGroup> conversionList = new List<UnitOfMeasureGroup>();

        /// <summary>
        /// In every group the first converter has factor 1 and offset 0 and acts as the base unit.
        /// Each other factor is the number of base units in one of that unit, so 1 h is 3600 s and
        /// 1 bar is 100000 Pa. DegCelsius is the only converter with a nonzero offset.
        /// </summary>
        static Converter()
        {
            //Ratio
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.Ratio, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.Percent, 0.01, 0)
            }));

            //time
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.Sec, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.Min, 60, 0),
                new SiUnitConverter(UnitsOfMeasure.Hour, 3600, 0)
            }));

            //power
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.Watt, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.Kilowatt, 1000, 0),
                new SiUnitConverter(UnitsOfMeasure.Bhp, 735, 0),
                new SiUnitConverter(UnitsOfMeasure.Kwe, 1000, 0)
            }));

            //length
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.Meter, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.Kilometer, 1000, 0),
                new SiUnitConverter(UnitsOfMeasure.Centimeter, 0.01, 0),
                new SiUnitConverter(UnitsOfMeasure.Millimeter, 0.001, 0)
            }));

            //volume
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.CubicMeter, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.Lt, 0.001, 0)
            }));

            //pressure
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.Pascal, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.MmWg, 9.80665, 0),
                new SiUnitConverter(UnitsOfMeasure.Bar, 100000, 0),
                new SiUnitConverter(UnitsOfMeasure.Mbar, 100, 0),
                new SiUnitConverter(UnitsOfMeasure.BarG, 100000, 0)
            }));

            //speed
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.Rps, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.Rpm, 1.0 / 60.0, 0)
            }));

            //mass
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.Kilogram, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.Gram, 0.001, 0),
                new SiUnitConverter(UnitsOfMeasure.Ton, 1000, 0)
            }));

            //temperature
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.Kelvin, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.DegCelsius, 1, -273.15)
            }));

            //flow rate
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.CubicMeterPerS, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.CubicMeterPerMin, 1.0/60.0, 0),
                new SiUnitConverter(UnitsOfMeasure.CubicMeterPerHour, 1.0/3600.0, 0),
                new SiUnitConverter(UnitsOfMeasure.LiterPerHour, 1.0/3600000.0, 0)
            }));

            // CubicMeterPerWattSecond is also in the specific swept volume group further down, and
            // FindGroup returns this group for it. Both groups give it factor 1, so a conversion
            // across them still works: 1 m3/MWh becomes 1/3.6e9 in SI through the later group,
            // then 1000 ltr/MWh through this one.
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.CubicMeterPerWattSecond, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.LiterPerMwHour, 1.0 / (1000.0 * 1000000.0 * 3600.0), 0),
            }));

            //massflow rate
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.KgPerS, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.KgPerMin, 1.0/60.0, 0),
                new SiUnitConverter(UnitsOfMeasure.KgPerHour, 1.0/3600.0, 0),
                new SiUnitConverter(UnitsOfMeasure.TonPerHour, 1000 / 3600.0, 0),
                new SiUnitConverter(UnitsOfMeasure.GramPerH, (0.001 / 3600.0), 0)
            }));

            //specific enthalpy
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.JPerKg, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.KjPerKg, 1000, 0)
            }));

            /// Thermal Resistance
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.SquareMetersKelvinPerWatt, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.SquareMetersKelvinPerKiloWatt, 1.0 / 1000.0, 0),
            }));

            /// Specific Heat
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.JPerKgK, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.KjPerKgK, 1000, 0)
            }));

            /// Energy per volume
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.JPerCubicmeter, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.MegaJPerCubicmeter, 1000 * 1000, 0)
            }));

            /// Specific fuel consumption
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.KgPerJ, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.KgPerKwMin, 1/60.0/1000.0, 0),
                new SiUnitConverter(UnitsOfMeasure.KgPerKwH, 1.0/1000.0/60.0/60.0, 0),
                new SiUnitConverter(UnitsOfMeasure.GramPerKwH, 1.0 /1000.0/1000.0/60.0/60.0, 0)
            }));

            /// Kinematic viscosity
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.SquareMetersPerSecond),
                new SiUnitConverter(UnitsOfMeasure.SquareMilliMetersPerSecond, 1.0 / (1000.0 * 1000.0), 0)
            }));

            //normal flow rate
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.NormCubicMeterPerSecond, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.NormCubicMeterPerHour, 1.0/3600.0, 0)
            }));

            //area per length
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.QuadratMeterPerMeter, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.QuadratMeterPerMillimeter, 1000, 0)
            }));

            // specific swept volume
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.CubicMeterPerWattSecond, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.CubicMeterPerMegaWattHour, (1.0 / 1000000.0 / 3600.0), 0),
                new SiUnitConverter(UnitsOfMeasure.CubicDecimeterPerKiloWattHour, (1.0 / 1000.0 / 1000.0 / 3600.0), 0)
            }));

            // specific energy
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.JoulePerWattSecond, 1, 0),
                new SiUnitConverter(UnitsOfMeasure.JoulePerWattHour, 1.0 / (3600.0 ), 0),
                new SiUnitConverter(UnitsOfMeasure.KjPerKwH, 1.0 / (3600.0), 0)
            }));

            // velocity
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.MeterPerSecond, 1, 0)
            }));

            // density
            conversionList.Add(new UnitOfMeasureGroup(new[]
            {
                new SiUnitConverter(UnitsOfMeasure.KgPerCubicMeter, 1, 0)
            }));
        }

        /// <summary>
        /// Conversion goes source to base to target. For example, 3000 rpm becomes 3000 × 1/60 = 50
        /// rps, which converts back to Rpm as 50 / (1/60) = 3000. Likewise 25 °C to Kelvin gives
        /// (25 − (−273.15)) × 1 = 298.15.
        /// </summary>
        public static double Convert(UnitsOfMeasure fromUnit, UnitsOfMeasure toUnit, double value)
        {
            // FindGroup returns null for a unit that belongs to no group, such as Joule, and the
            // call made on that null group then throws NullReferenceException.
            return FromSi(toUnit, ToSi(fromUnit, value, FindGroup(fromUnit)), FindGroup(toUnit));
        }

        /// <summary>
        /// Gives the same result as ToSi; for example, 50 Percent gives (50 − 0) × 0.01 = 0.5.
        /// </summary>
        public static double ConvertToSi(UnitsOfMeasure fromUnit, double value)
        {
            return FindGroup(fromUnit).ConvertToSi(fromUnit, value);
        }

        /// <summary>
        /// This is the inverse of ConvertToSi; for example, 298.15 to DegCelsius gives 298.15 / 1 +
        /// (−273.15) = 25.
        /// </summary>
        public static double ConvertFromSi(UnitsOfMeasure toUnit, double value)
        {
            return FromSi(toUnit, value, FindGroup(toUnit));
        }

        /// <summary>
        /// A missing value is returned as null before any group lookup, so an unknown unit only
        /// throws when a value is present.
        /// </summary>
        public static double? ConvertFromSi(UnitsOfMeasure toUnit, double? value)
        {
            if (!value.HasValue)
                return null;
            return FromSi(toUnit, value.Value, FindGroup(toUnit));
        }

        public static string Unit2Str(UnitsOfMeasure unit)
        {
            // Labels are display text only and are never used for lookup. Bar and BarG share the
            // label "bar". Units with no case here, such as Degree and Ton, fall through to the
            // default.
            switch (unit)
            {
                case UnitsOfMeasure.Bar:
                // BarG also has the same factor as Bar and no offset, so 2 bar converts to 2 barG.
                case UnitsOfMeasure.BarG:
                    return "bar";
                case UnitsOfMeasure.Bhp:
                    return "bhp";
                case UnitsOfMeasure.Centimeter:
                    return "cm";
                // A cubic decimetre is a litre, so the label reads ltr. Its factor equals that of
                // CubicMeterPerMegaWattHour, 1/3.6e9 for both, so the two units always show the
                // same number for the same value.
                case UnitsOfMeasure.CubicDecimeterPerKiloWattHour:
                    return "ltr/kwh";
                case UnitsOfMeasure.CubicMeter:
                    return "m3";
                case UnitsOfMeasure.CubicMeterPerHour:
                    return "m3/h";
                case UnitsOfMeasure.CubicMeterPerMegaWattHour:
                    return "m3/Mwh";
                case UnitsOfMeasure.CubicMeterPerMin:
                    return "m3/min";
                case UnitsOfMeasure.CubicMeterPerS:
                    return "m3/s";
                case UnitsOfMeasure.CubicMeterPerWattSecond:
                    return "m3/(Ws)";
                // Values shown with this label come from ConvertFromSi with the −273.15 offset, so
                // an SI value of 0 K appears as −273.15 °C.
                case UnitsOfMeasure.DegCelsius:
                    return "°C";
                case UnitsOfMeasure.Gram:
                    return "gr";
                case UnitsOfMeasure.GramPerH:
                    return "gr/h";
                // For example, 200 gr/kwh converts to 200 / (1000 × 1000 × 3600) ≈ 5.56e-8 kg/J,
                // the base unit of its group.
                case UnitsOfMeasure.GramPerKwH:
                    return "gr/kwh";
                case UnitsOfMeasure.Hour:
                    return "h";
                // Joule has a label but belongs to no conversion group, so a conversion that uses
                // it throws NullReferenceException.
                case UnitsOfMeasure.Joule:
                    return "J";
                // This unit shares its factor of 1/3600 with KjPerKwH, because a kJ per kWh is the
                // same ratio as a J per Wh; 3600 J/Wh converts to 1 J/Ws.
                case UnitsOfMeasure.JoulePerWattHour:
                    return "J/Wh";
                case UnitsOfMeasure.JoulePerWattSecond:
                    return "J/Ws";
                case UnitsOfMeasure.JPerCubicmeter:
                    return "J/m3";
                case UnitsOfMeasure.JPerKg:
                    return "J/kg";
                case UnitsOfMeasure.JPerKgK:
                    return "J/kg/C";
                case UnitsOfMeasure.Kelvin:
                    return "K";
                case UnitsOfMeasure.Kilogram:
                    return "kg";
                case UnitsOfMeasure.KgPerHour:
                    return "Kg/h";
                case UnitsOfMeasure.KgPerJ:
                    return "kg/J";
                case UnitsOfMeasure.KgPerKwH:
                    return "kg/kwh";
                case UnitsOfMeasure.KgPerKwMin:
                    return "kg/kw/min";
                case UnitsOfMeasure.KgPerMin:
                    return "kg/min";
                case UnitsOfMeasure.KgPerS:
                    return "kg/s";
                case UnitsOfMeasure.Kilometer:
                    return "km";
                case UnitsOfMeasure.KjPerKg:
                    return "kJ/kg";
                case UnitsOfMeasure.KjPerKgK:
                    return "kJ/kg/C";
                case UnitsOfMeasure.Kilowatt:
                    return "kw";
                // Kwe converts exactly like Kilowatt, with factor 1000, so only the label tells
                // them apart.
                case UnitsOfMeasure.Kwe:
                    return "kwe";
                case UnitsOfMeasure.LiterPerHour:
                    return "ltr/h";
                case UnitsOfMeasure.LiterPerMwHour:
                    return "ltr/MWh";
                case UnitsOfMeasure.Lt:
                    return "ltr";
                case UnitsOfMeasure.Mbar:
                    return "mbar";
                case UnitsOfMeasure.Meter:
                    return "m";
                case UnitsOfMeasure.MegaJPerCubicmeter:
                    return "MJ/m3";
                case UnitsOfMeasure.Millimeter:
                    return "mm";
                // With a factor of 9.80665, 100 mmWg converts to 980.665 Pa.
                case UnitsOfMeasure.MmWg:
                    return "mmWg";
                case UnitsOfMeasure.Min:
                    return "min";
                case UnitsOfMeasure.NormCubicMeterPerHour:
                    return "Nm3/h";
                
                case UnitsOfMeasure.NormCubicMeterPerSecond:
                    return "Nm3/s";
                case UnitsOfMeasure.Pascal:
                    return "pa";
                case UnitsOfMeasure.Percent:
                    return "%";
                case UnitsOfMeasure.QuadratMeterPerMeter:
                    return "m2/m";
                case UnitsOfMeasure.QuadratMeterPerMillimeter:
                    // With a factor of 1000, 0.002 m2/mm converts to 2 m2/m.
                    return "m2/mm";
                case UnitsOfMeasure.Ratio:
                    return "-";
                case UnitsOfMeasure.Rpm:
                    return "rpm";
                case UnitsOfMeasure.Rps:
                    return "rps";
                case UnitsOfMeasure.Sec:
                    return "s";
                case UnitsOfMeasure.SquareMetersKelvinPerKiloWatt:
                    return "m2K/kw";
                case UnitsOfMeasure.SquareMetersKelvinPerWatt:
                    return "m2K/w";
                // Its converter is built through the constructor defaults, factor 1 and offset 0,
                // which makes it the base of its group; 10 mm2/s converts to 10 × 1e-6 = 1e-5
                // m2/s.
                case UnitsOfMeasure.SquareMetersPerSecond:
                    return "m2/s";
                case UnitsOfMeasure.SquareMilliMetersPerSecond:
                    return "mm2/s";
                case UnitsOfMeasure.TonPerHour:
                    return "ton/h";
                case UnitsOfMeasure.Watt:
                    return "W";


                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the first group whose converters include the unit, or null when none do. Each
        /// conversion method calls it, and the nullable overload calls it only when a value is
        /// present.
        /// </summary>
        private static UnitOfMeasureGroup FindGroup(UnitsOfMeasure unit)
        {
            return conversionList.FirstOrDefault(group => group.Contains(unit));
        }

        /// <summary>
        /// Converts an input value to SI units 
        /// </summary>
        private static double ToSi(UnitsOfMeasure unit, double value, UnitOfMeasureGroup group)
        {
            // The group must contain the unit, or UnitOfMeasureGroup throws
            // InvalidOperationException. Choosing the group through FindGroup, which tests
            // Contains, guarantees the unit is present.
            return group.ConvertToSi(unit, value);
        }

        /// <summary>
        /// Converts an input value from SI units
        /// </summary>
        private static double FromSi(UnitsOfMeasure unit, double value, UnitOfMeasureGroup group)
        {
            // Dividing by the factor and adding the offset undoes ToSi, so a round trip through
            // both returns the input up to floating-point rounding.
            return group.ConvertFromSi(unit, value);
        }
    }
}
