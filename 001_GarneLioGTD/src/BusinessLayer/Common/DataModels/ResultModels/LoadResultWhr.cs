/*
 * Holds the result figures of one part-load point, each as a value with unit and disclaimer, plus
 * a visibility flag and the age condition. Callers can also read any figure by its property name.
 * The load-taking constructor sets only Load and Visible, so every other figure stays null until
 * it is assigned. Name lookup goes through reflection, and GetValueInUnitByName builds on
 * GetValueWithUnitByName, turning every failed lookup into 0.
 */
using System;
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels
{
    [Serializable]
    public class LoadResultWhr
    {
        #region Fields

        private ValueWithUnitWithDisclaimer _power;
        private ValueWithUnitWithDisclaimer _powerKw;
        private ValueWithUnitWithDisclaimer _speed;
        /// <summary>
        /// Set by the load constructor. AgeConditionResult.GetLoadResultWhr uses its ValueInRatio
        /// to find this point.
        /// </summary>
        private ValueWithUnitWithDisclaimer _load;

        private ValueWithUnitWithDisclaimer _bsef;
        private ValueWithUnitWithDisclaimer _bsfcP;

        private ValueWithUnitWithDisclaimer _bspc;
        private ValueWithUnitWithDisclaimer _bsecP;

        private ValueWithUnitWithDisclaimer _byp;
        private ValueWithUnitWithDisclaimer _steam;

        private ShaftResult _powerTurbinePower;
        private ValueWithUnitWithDisclaimer _steamTurbinePower;

        private ValueWithUnitWithDisclaimer _spp;
        private ValueWithUnitWithDisclaimer _sppWhr;

        private ValueWithUnitWithDisclaimer _tebt;
        private ValueWithUnitWithDisclaimer _tebb;
        private ValueWithUnitWithDisclaimer _teab;

        private ValueWithUnitWithDisclaimer _tfwFeedLp;
        private ValueWithUnitWithDisclaimer _tfwFeedHp;

        private ValueWithUnitWithDisclaimer _recovKwe;
        private ValueWithUnitWithDisclaimer _recov;

        /// <summary>
        /// Starts true, so objects made by the parameterless constructor, as XmlSerializer makes
        /// them, stay visible unless the XML says otherwise.
        /// </summary>
        private bool _visible=true;

        #endregion //fields


        #region properties

        public ValueWithUnitWithDisclaimer Power
        {
            get { return _power; }
            set { _power = value; }
        }

        public ValueWithUnitWithDisclaimer PowerKw
        {
            get { return _powerKw; }
            set { _powerKw = value; }
        }

        public ValueWithUnitWithDisclaimer Speed
        {
            get { return _speed; }
            set { _speed = value; }
        }

        public ValueWithUnitWithDisclaimer Load
        {
            get { return _load; }
            set { _load = value; }
        }

        public ValueWithUnitWithDisclaimer Bsef
        {
            get { return _bsef; }
            set { _bsef = value; }
        }

        public ValueWithUnitWithDisclaimer BsfcP
        {
            get { return _bsfcP; }
            set { _bsfcP = value; }
        }

        public ValueWithUnitWithDisclaimer Bspc
        {
            get { return _bspc; }
            set { _bspc = value; }
        }

        public ValueWithUnitWithDisclaimer BsecP
        {
            get { return _bsecP; }
            set { _bsecP = value; }
        }

        public ValueWithUnitWithDisclaimer Byp
        {
            get { return _byp; }
            set { _byp = value; }
        }

        public ValueWithUnitWithDisclaimer Steam
        {
            get { return _steam; }
            set { _steam = value; }
        }


        public ShaftResult PowerTurbinePower
        {
            get { return _powerTurbinePower; }
            set { _powerTurbinePower = value; }
        }

        public ValueWithUnitWithDisclaimer SteamTurbinePower
        {
            get { return _steamTurbinePower; }
            set { _steamTurbinePower = value; }
        }


        public ValueWithUnitWithDisclaimer Spp
        {
            get { return _spp; }
            set { _spp = value; }
        }

        public ValueWithUnitWithDisclaimer SppWhr
        {
            get { return _sppWhr; }
            set { _sppWhr = value; }
        }

        public ValueWithUnitWithDisclaimer Tebt
        {
            get { return _tebt; }
            set { _tebt = value; }
        }

        public ValueWithUnitWithDisclaimer Tebb
        {
            get { return _tebb; }
            set { _tebb = value; }
        }

        public ValueWithUnitWithDisclaimer Teab
        {
            get { return _teab; }
            set { _teab = value; }
        }

        public ValueWithUnitWithDisclaimer TfwFeedLp
        {
            get { return _tfwFeedLp; }
            set { _tfwFeedLp = value; }
        }

        public ValueWithUnitWithDisclaimer TfwFeedHp
        {
            get { return _tfwFeedHp; }
            set { _tfwFeedHp = value; }
        }

        public ValueWithUnitWithDisclaimer RecovKwe
        {
            get { return _recovKwe; }
            set { _recovKwe = value; }
        }

        public ValueWithUnitWithDisclaimer Recov
        {
            get { return _recov; }
            set { _recov = value; }
        }

        [XmlAttribute("Visible")]
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>
        /// The age condition these figures belong to.
        /// </summary>
        [XmlAttribute("AgeCondition")]
        public AgeCondition AgeCondition { get; set; }

        #endregion //properties

        #region constructor

        /// <summary>
        /// Wraps the load with the unit label "MCR". AgeCondition is not set here and keeps its
        /// enum default.
        /// </summary>
        public LoadResultWhr(double load)
        {
            Load = new ValueWithUnitWithDisclaimer("MCR", load);
            Visible = true;
        }

        /// <summary>
        /// XmlSerializer needs this constructor: it creates the object first and then fills the
        /// properties from the XML.
        /// </summary>
        public LoadResultWhr()
        { }

        #endregion //constructor

        #region methods

        // This is a utility method that is needed when accessing the data.
        public ValueWithUnit GetValueWithUnitByName(string propertyName)
        {
            // Reflection looks up a public instance property by its exact, case-sensitive name,
            // such as "Power" or "Tebt". A null name makes GetProperty throw.
            var prop = this.GetType().GetProperty(propertyName);
            if (prop == null)
            {
                // An unknown name yields null instead of an exception.
                return null;
            }
            else
            {
                // The as cast gives null for values that are not ValueWithUnit, such as Visible or
                // AgeCondition, and for figures that were never set.
                return prop.GetValue(this, null) as ValueWithUnit;
            }
        }

        public double GetValueInUnitByName(string propName)
        {
            var prop = GetValueWithUnitByName(propName);
            // Any null along the way becomes 0. An unknown name, a property that is not a
            // ValueWithUnit and an unset figure all read as 0, which looks the same as a real zero
            // value.
            return prop?.ValueInUnit ?? 0;
        }

        #endregion //methods

    }
}
