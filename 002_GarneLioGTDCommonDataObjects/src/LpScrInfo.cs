/*
 * Holds the settings of an exhaust gas bypass: temperature after bypass, back pressure, a fixed
 * bypass rate and two selection flags, stored as XML attributes. Equals(object) rejects null and
 * other runtime types and then defers to the typed Equals, which compares all five values.
 * GetHashCode folds the same five values in the same order so that equal instances give equal
 * hashes.
 */
using System;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [XmlRoot("LpScrInfo")]
    public class LpScrInfo 
    {
        private double _exhaustGasTemperatureAfterBypass;
        private double _scrExhaustGasBackpressure;
        private double _fixedBypassRate;
        /// <summary>
        /// Nothing in the class ties the two selection flags together; both can be true or false at
        /// once, and both start false.
        /// </summary>
        private bool _fixedBypassRateIsSelected = false;
        private bool _temperatureControlIsSelected = false;

        [XmlAttribute("ExhaustGasTemperatureAfterBypass")]
        public double ExhaustGasTemperatureAfterBypass 
        {
            get => _exhaustGasTemperatureAfterBypass;
            set => _exhaustGasTemperatureAfterBypass = value;
        }

        [XmlAttribute("ScrExhaustGasBackpressure")]
        public double ScrExhaustGasBackpressure 
        {
            get => _scrExhaustGasBackpressure;
            set => _scrExhaustGasBackpressure = value;
        }

        [XmlAttribute("FixedBypassRate")]
        public double FixedBypassRate
        {
            get => _fixedBypassRate;
            set => _fixedBypassRate = value;
        }

        [XmlAttribute("FixedBypassRateIsSelected")]
        public bool FixedBypassRateIsSelected
        {
            get => _fixedBypassRateIsSelected;
            set => _fixedBypassRateIsSelected = value;
        }

        [XmlAttribute("TemperatureControlIsSelected")]
        public bool TemperatureControlIsSelected
        {
            get => _temperatureControlIsSelected;
            set => _temperatureControlIsSelected = value;
        }

        public LpScrInfo() {}

        /// <summary>
        /// With public setters on every value, an instance must not be changed while it serves as a
        /// hash key.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            
            // An exact type check makes a derived instance unequal to a base one even when all
            // values match.
            if (GetType() != obj.GetType())
            return false;
                LpScrInfo other = (LpScrInfo)obj;
                return Equals(other);
        }

        /// <summary>
        /// The three double values and both selection flags are compared. double.Equals treats NaN as equal to NaN, so
        /// two unset NaN values still compare equal.
        /// </summary>
        public bool Equals(LpScrInfo lpScrInfo)
        {
            // A null argument gives false instead of throwing.
            if (ReferenceEquals(null, lpScrInfo)) return false;
            return this.ExhaustGasTemperatureAfterBypass.Equals(lpScrInfo.ExhaustGasTemperatureAfterBypass) &&
                this.ScrExhaustGasBackpressure.Equals(lpScrInfo.ScrExhaustGasBackpressure) &&
                this.FixedBypassRate.Equals(lpScrInfo.FixedBypassRate) &&
                this.FixedBypassRateIsSelected == lpScrInfo.FixedBypassRateIsSelected &&
                this.TemperatureControlIsSelected == lpScrInfo.TemperatureControlIsSelected;
        }

        public override int GetHashCode()
        {
            // Unchecked lets the multiplications by 397 wrap on overflow instead of throwing.
            unchecked
            {
                int hashCode = ExhaustGasTemperatureAfterBypass.GetHashCode();
                hashCode = (hashCode * 397) ^ ScrExhaustGasBackpressure.GetHashCode();
                hashCode = (hashCode * 397) ^ FixedBypassRate.GetHashCode();
                // With all doubles at 0.0 and only FixedBypassRateIsSelected true, the hash is 0
                // until this step makes it 1, and the last step gives 1 * 397 ^ 0 = 397; with only
                // TemperatureControlIsSelected true the result is 1, so the two flags hash
                // differently.
                hashCode = (hashCode * 397) ^ FixedBypassRateIsSelected.GetHashCode();
                hashCode = (hashCode * 397) ^ TemperatureControlIsSelected.GetHashCode();
                return hashCode;
            }
        }
    }   
}
