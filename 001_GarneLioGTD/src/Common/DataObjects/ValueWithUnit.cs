using System;
using System.Globalization;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Units;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Represents a value which includes the unit of measure
    /// </summary>
    [Serializable]
    public class ValueWithUnit : ICloneable
    {
        [XmlAttribute]
        public double Value { get; set; }

        [XmlIgnore]
        public double ValueInUnit
        {
            get { return Converter.ConvertFromSi(Unit, Value); }
        }

        /// <summary>
        /// The XML text is the display string from ToString, built with the current culture and a
        /// unit symbol. On reading, XmlSerializer takes attributes before text, so the value parsed
        /// here, converted back to SI from the "Unit" attribute, replaces the "Value" attribute.
        /// </summary>
        [XmlText]
        public string FormattedValue { get => this.ToString(); set => Value = Converter.ConvertToSi(Unit, Helper.CDoubleForXml(value)); }

        [XmlAttribute]
        public UnitsOfMeasure Unit { get; set; }

        [XmlAttribute]
        public bool Visible { get; set; } = true;

        /// <summary>
        /// FormatPattern and RoundTo are not stored. After loading, formatting falls back to the
        /// unit's default pattern.
        /// </summary>
        [XmlIgnore]
        public string FormatPattern { get; set; }

        [XmlIgnore]
        public int RoundTo { get; set; }

        public ValueWithUnit()
        {
        }
        
        /// <summary>
        /// A value without a unit of its own (SI).
        /// </summary>
        public ValueWithUnit(double value)
        {
            Value = value;
        }

        public ValueWithUnit(double value, UnitsOfMeasure unitsOfMeasure, int roundTo = 0 )
        {
            Value = value;
            Unit = unitsOfMeasure;
            RoundTo = roundTo;
        }

        public override string ToString()
        {
            string formattedValue;
            string pattern = GetFormatPattern();
            string unitSymbol = Helper.GetFormattedUnitString(Unit);
            CultureInfo ci = CultureInfo.CurrentCulture;
            // A dimensionless value is shown without a unit symbol.
            if (Unit == UnitsOfMeasure.Ratio)
            {
                formattedValue = Converter.ConvertFromSi(UnitsOfMeasure.Ratio, Value).ToString(pattern, ci);
            }
            else
            {
                formattedValue = string.Format("{0} {1}", Converter.ConvertFromSi(Unit, Value).ToString(pattern,ci), unitSymbol);
            }

            return formattedValue;
        }

        /// <summary>
        /// The value as shown: in its unit, formatted, without the unit symbol.
        /// </summary>
        [XmlIgnore]
        public string DisplayValue => ValueInUnit.ToString(GetFormatPattern(), CultureInfo.CurrentCulture);

        [XmlIgnore]
        public string SelectedUnit => Helper.GetFormattedUnitString(Unit);

        /// <summary>
        /// The value as computed (SI).
        /// </summary>
        [XmlIgnore]
        public double ModelValue => Value;

        /// <summary>
        /// The value converted to its unit.
        /// </summary>
        [XmlIgnore]
        public ValueWithUnit InSelectedUnit => new ValueWithUnit(ValueInUnit, Unit, RoundTo);

        /// <summary>
        /// The value in the given unit.
        /// </summary>
        public double ConvertToUnit(UnitsOfMeasure unitsOfMeasure)
        {
            return Converter.ConvertFromSi(unitsOfMeasure, Value);
        }

        public static implicit operator double(ValueWithUnit valueWithUnit)
        {
            return valueWithUnit.Value;
        }

        public string GetUnit()
        {
            return this.Unit.ToString();
        }

        public object Clone()
        {
            // This is a shallow copy. Every field is a value type or a string, so the copy shares
            // nothing mutable with the original.
            return this.MemberwiseClone();
        }

        public string GetFormatPattern()
        {
            string formatPattern;
            if (FormatPattern != null)
            {
                formatPattern = FormatPattern;
            }
            else if (RoundTo != 0)
            {
                formatPattern = Helper.GetRoundingPattern(RoundTo);
            }
            else
            {
                formatPattern = Helper.GetFormattingPattern(Unit);
            }
            return formatPattern;
        }

        /// <summary>
        /// The value as the text reports print it (DisplayValue).
        /// </summary>
        [XmlIgnore]
        public string ValueRoundedForModule => DisplayValue;

        /// <summary>
        /// The unit as the text reports print it: ModuleUnit.Unit is the unit symbol.
        /// </summary>
        [XmlIgnore]
        public UnitSymbol ModuleUnit => new UnitSymbol(SelectedUnit);

        public class UnitSymbol
        {
            public UnitSymbol(string unit)
            {
                Unit = unit;
            }

            public string Unit { get; }
        }
    }
}
