using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Contains All properties of LpScrInfo class.
    /// </summary>
    [Serializable]
    [XmlRoot("LpScrInfo")]
    public class LpScrInfo
    {
        #region Properties
        /// <summary>
        /// Equals and GetHashCode both cover all five values. A new field must go into both so that
        /// equal objects keep equal hashes.
        /// </summary>
        private double _exhaustGasTemperatureAfterBypass;
        /// <summary>
        /// Gets and sets the ExhaustGasTemperatureAfterBypass of the Object.
        /// </summary>
        [XmlAttribute("ExhaustGasTemperatureAfterBypass")]
        public double ExhaustGasTemperatureAfterBypass
        {
            get { return _exhaustGasTemperatureAfterBypass; }
            set { _exhaustGasTemperatureAfterBypass = value; }
        }

        private double _scrExhaustGasBackpressure;
        /// <summary>
        /// Gets and sets the ScrExhaustGasBackpressure of the Object.
        /// </summary>
        [XmlAttribute("ScrExhaustGasBackpressure")]
        public double ScrExhaustGasBackpressure
        {
            get { return _scrExhaustGasBackpressure; }
            set { _scrExhaustGasBackpressure = value; }
        }

        /// <summary>
        /// The fixed rate is kept and compared even when FixedBypassRateIsSelected is false. Two
        /// settings that differ only in an unused rate are therefore unequal.
        /// </summary>
        private double _fixedBypassRate;
        /// <summary>
        /// Gets and sets the FixedBypassRate of the Object.
        /// </summary>
        [XmlAttribute("FixedBypassRate")]
        public double FixedBypassRate
        {
            get { return _fixedBypassRate; }
            set { _fixedBypassRate = value; }
        }

        private bool _fixedBypassRateIsSelected;
        /// <summary>
        /// Whether or not a fixed bypass rate is used.
        /// </summary>
        [XmlAttribute("FixedBypassRateIsSelected")]
        public bool FixedBypassRateIsSelected
        {
            get { return _fixedBypassRateIsSelected; }
            set { _fixedBypassRateIsSelected = value; }
        }

        /// <summary>
        /// Nothing here makes the two selection flags exclusive; both may be true, or both false.
        /// </summary>
        private bool _temperatureControlIsSelected;

        /// <summary>
        /// Whether or not temperature control of the exhaust gas is used.
        /// </summary>
        [XmlAttribute("TemperatureControlIsSelected")]
        public bool TemperatureControlIsSelected
        {
            get { return _temperatureControlIsSelected; }
            set { _temperatureControlIsSelected = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Standard constructor.
        /// </summary>
        public LpScrInfo()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns true if the object is of the same value as this one.
        /// </summary>
        /// <param name="obj">The object to be checked against this.</param>
        /// <returns>true if the object is of the same value as this one.</returns>
        public override bool Equals(Object obj)
        {
            bool ret = false;
            // Identity is checked first. Otherwise only another LpScrInfo can compare equal, and
            // null or any other type gives false.
            if (this == obj)
                ret = true;
            else if (obj is LpScrInfo lpScrInfo)
                ret = Equals(lpScrInfo);

            return ret;
        }

        /// <summary>
        /// Returns true if the object is of the same value as this one.
        /// </summary>
        /// <param name="lpScrInfo">The object to be checked against this.</param>
        public bool Equals(LpScrInfo lpScrInfo)
        {
            return lpScrInfo != null &&
                   _exhaustGasTemperatureAfterBypass == lpScrInfo.ExhaustGasTemperatureAfterBypass &&
                   _scrExhaustGasBackpressure == lpScrInfo.ScrExhaustGasBackpressure &&
                   _fixedBypassRate == lpScrInfo.FixedBypassRate &&
                   _fixedBypassRateIsSelected == lpScrInfo.FixedBypassRateIsSelected &&
                   _temperatureControlIsSelected == lpScrInfo.TemperatureControlIsSelected;
        }

        /// <summary>
        /// Gets the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // Fields are hashed in a different order than Equals lists them. That is harmless,
                // because only the set of fields has to match. Each step multiplies by 397 and
                // XORs, wrapping on overflow.
                int hashCode = _exhaustGasTemperatureAfterBypass.GetHashCode();
                hashCode = (hashCode * 397) ^ _scrExhaustGasBackpressure.GetHashCode();
                hashCode = (hashCode * 397) ^ _temperatureControlIsSelected.GetHashCode();
                hashCode = (hashCode * 397) ^ _fixedBypassRateIsSelected.GetHashCode();
                hashCode = (hashCode * 397) ^ _fixedBypassRate.GetHashCode();

                return hashCode;
            }
        }
        #endregion
    }
}
