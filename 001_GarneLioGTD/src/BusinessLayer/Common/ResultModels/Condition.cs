/*
 * Holds one test condition's values, each a ValueWithUnit. XmlSerializer writes SystemName and
 * Show as XML attributes and the other public ValueWithUnit properties as child elements. The
 * AmbientCondition constructor fills four of them: air temperature before the blower (Tabb),
 * barometric pressure (Bp), relative humidity (Rh) and water temperature before the SAC (Cwot).
 * The rest stay null unless set or deserialized. The XmlIgnore read-only properties at the end
 * return those same four fields under other names, so they add nothing to the XML.
 */
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Units;
using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class Condition : NameProp
    {
        #region Private Members
        /// <summary>
        /// Backs SystemName; the display name is the separate Name inherited from NameProp.
        /// </summary>
        private ConditionType _name;
        private bool _show;
        private ValueWithUnit _tabb;
        private ValueWithUnit _erat;
        private ValueWithUnit _tcbc;
        private ValueWithUnit _bp;
        private ValueWithUnit _cwot;
        private ValueWithUnit _otbe;
        private ValueWithUnit _opbe;
        private ValueWithUnit _egbp1;
        private ValueWithUnit _egbp2;
        private ValueWithUnit _egbp3;
        private ValueWithUnit _rh;
        #endregion

        #region properties

        [XmlAttribute]
        public ConditionType SystemName
        {
            get { return _name; }
            set { _name = value; }
        }

        [XmlAttribute]
        public bool Show
        {
            get { return _show; }
            set { _show = value; }
        }

        public ValueWithUnit Tabb
        {
            get { return _tabb; }
            set { _tabb = value; }
        }

        /// <summary>
        /// Erat, Tcbc, Otbe, Opbe and Egbp1 to Egbp3 are never set by the ambient constructor, so
        /// they are null for conditions built that way.
        /// </summary>
        public ValueWithUnit Erat
        {
            get { return _erat; }
            set { _erat = value; }
        }

        public ValueWithUnit Tcbc
        {
            get { return _tcbc; }
            set { _tcbc = value; }
        }

        public ValueWithUnit Bp
        {
            get { return _bp; }
            set { _bp = value; }
        }

        public ValueWithUnit Cwot
        {
            get { return _cwot; }
            set { _cwot = value; }
        }

        public ValueWithUnit Otbe
        {
            get { return _otbe; }
            set { _otbe = value; }
        }

        public ValueWithUnit Opbe
        {
            get { return _opbe; }
            set { _opbe = value; }
        }

        public ValueWithUnit Egbp1
        {
            get { return _egbp1; }
            set { _egbp1 = value; }
        }

        public ValueWithUnit Egbp2
        {
            get { return _egbp2; }
            set { _egbp2 = value; }
        }

        public ValueWithUnit Egbp3
        {
            get { return _egbp3; }
            set { _egbp3 = value; }
        }

        public ValueWithUnit Rh
        {
            get { return _rh; }
            set { _rh = value; }
        }
        #endregion

        /// <summary>
        /// XmlIgnore keeps Revision out of the XML, so its value is lost on a serialize and
        /// deserialize round trip.
        /// </summary>
        [XmlIgnore]
        public string Revision { get; set; }

        /// <summary>
        /// The cooling water temperature of the condition (Cwot), its Value in its unit.
        /// </summary>
        [XmlIgnore]
        public ValueWithUnit CondCoolingWaterTemperature => Cwot?.InSelectedUnit;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances when reading;
        /// every value starts null.
        /// </summary>
        public Condition()
        {
        }

        /// <summary>
        /// The values of an ambient condition: air temperature, barometric pressure, relative
        /// humidity and cooling water temperature.
        /// </summary>
        public Condition(AmbientCondition ambientCondition)
        {
            // AmbientCondAcName uses Name and falls back to the SystemName enum text only when
            // Name is null.
            Name = ambientCondition.Name;
            SystemName = ambientCondition.ConditionType;
            // Tabb and Cwot are stored in DegCelsius and Bp in Bar, each with an extra numeric
            // argument; Rh is stored in Percent without one.
            Tabb = new ValueWithUnit(ambientCondition.AirTemperatureBeforeBlower, UnitsOfMeasure.DegCelsius, 1);
            Bp = new ValueWithUnit(ambientCondition.BarometricPressure, UnitsOfMeasure.Bar, 3);
            Rh = new ValueWithUnit(ambientCondition.AirRelativeHumidity, UnitsOfMeasure.Percent);
            Cwot = new ValueWithUnit(ambientCondition.WaterTempBeforeSac, UnitsOfMeasure.DegCelsius, 1);
        }

        // The ambient values under the names of the text reports (TxtCreator): T1 and T2 are the
        // air before the blower, in every condition.
        [XmlIgnore]
        public string AmbientCondAcName => Name ?? SystemName.ToString();
        /// <summary>
        /// Each alias returns the field's own object, not a copy, so a change made through an alias
        /// also changes this Condition.
        /// </summary>
        [XmlIgnore]
        public ValueWithUnit TempBaro1Value => Tabb;
        [XmlIgnore]
        public ValueWithUnit TempBaro2ValueDefault => Bp;
        [XmlIgnore]
        public ValueWithUnit TempBaro3ValueDefault => Rh;
        /// <summary>
        /// Returns Cwot as stored, unlike CondCoolingWaterTemperature, which goes through
        /// InSelectedUnit and yields null when Cwot is null.
        /// </summary>
        [XmlIgnore]
        public ValueWithUnit ScavengeAirCoolCWInTempBaro1Value => Cwot;
        [XmlIgnore]
        public ValueWithUnit TempValueDefault => Tabb;
        [XmlIgnore]
        public ValueWithUnit PressBaroValueDefault => Bp;
        [XmlIgnore]
        public ValueWithUnit HumidityCondValueDefault => Rh;
        /// <summary>
        /// The Upper and Lower properties read the same three fields, so within one Condition they
        /// always report identical values.
        /// </summary>
        [XmlIgnore]
        public ValueWithUnit UpperAmbientCondTemperature => Tabb;
        [XmlIgnore]
        public ValueWithUnit UpperAmbientCondBarometricPress => Bp;
        [XmlIgnore]
        public ValueWithUnit UpperAmbientCondAirRelativeHumidity => Rh;
        [XmlIgnore]
        public ValueWithUnit LowerAmbientCondTemperature => Tabb;
        [XmlIgnore]
        public ValueWithUnit LowerAmbientCondBarometricPress => Bp;
        [XmlIgnore]
        public ValueWithUnit LowerAmbientCondAirRelativeHumidity => Rh;
    }
}
