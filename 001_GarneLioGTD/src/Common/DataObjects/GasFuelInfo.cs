using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Contains all properties of GasFuelInfo class.
    /// </summary>
    [Serializable]
    [XmlRoot("GasFuelInfo")]
    public class GasFuelInfo : ICloneable
    {
        #region Properties
        /// <summary>
        /// Stored under the attribute GasLowerCalValue, not the property name. Existing files
        /// depend on that string.
        /// </summary>
        private double _gasFeedLowerHeatingValue;
        /// <summary>
        /// Gets and sets the GasLowerCalValue of the GasFuelInfo Object.
        /// </summary>
        [XmlAttribute("GasLowerCalValue")]
        public double GasFeedLowerHeatingValue
        {
            get { return _gasFeedLowerHeatingValue; }
            set { _gasFeedLowerHeatingValue = value; }
        }

        private int _methaneNumber;
        /// <summary>
        /// Gets and sets the MethaneNumber of the GasFuelInfo Object.
        /// </summary>
        [XmlAttribute("MethaneNumber")]
        public int MethaneNumber
        {
            get { return _methaneNumber; }
            set { _methaneNumber = value; }
        }

        private double _gasFeedPressure;
        /// <summary>
        /// Gets and sets the GasFeedPressure of the Object.
        /// </summary>
        [XmlAttribute("GasFeedPressure")]
        public double GasFeedPressure
        {
            get { return _gasFeedPressure; }
            set { _gasFeedPressure = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Standard constructor.
        /// </summary>
        public GasFuelInfo()
        {
        }

        /// <summary>
        /// Constructor taking the revised flag.
        /// </summary>
        /// <param name="revised">Whether the revised values are used.</param>
        public GasFuelInfo(bool revised) : this()
        {
        }

        /// <summary>
        /// Constructor that sets the methane number.
        /// </summary>
        /// <param name="methaneNumber">The methane number to use.</param>
        public GasFuelInfo(int methaneNumber) : this()
        {
            // Only the methane number is set here; heating value and feed pressure stay 0.
            _methaneNumber = methaneNumber;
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
            // The operator is not overloaded, so this is an identity check. It also makes an
            // instance equal to itself when a field is NaN, which the field comparison alone would
            // reject.
            if (this == obj)
                ret = true;
            else if (obj is GasFuelInfo gasFuelInfo)
                ret = Equals(gasFuelInfo);

            return ret;
        }

        /// <summary>
        /// Returns true if the object is of the same value as this one.
        /// </summary>
        /// <param name="gasFuelInfo">The object to be checked against this.</param>
        public bool Equals(GasFuelInfo gasFuelInfo)
        {
            // A null argument gives false. Doubles are compared exactly, so 0.1 + 0.2 and 0.3
            // count as different values.
            return gasFuelInfo != null &&
                   _gasFeedLowerHeatingValue == gasFuelInfo.GasFeedLowerHeatingValue &&
                   _methaneNumber == gasFuelInfo.MethaneNumber &&
                   _gasFeedPressure == gasFuelInfo.GasFeedPressure;
        }

        /// <summary>
        /// Gets the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = _gasFeedLowerHeatingValue.GetHashCode();
                // Each step multiplies by 397 and XORs in the next field, and unchecked lets the
                // product wrap on overflow instead of throwing. For example, with methane number
                // 80 this step gives (h * 397) ^ 80, where h is the heating value's hash. Any
                // field added to Equals must be added here too.
                hashCode = (hashCode * 397) ^ _methaneNumber.GetHashCode();
                hashCode = (hashCode * 397) ^ _gasFeedPressure.GetHashCode();

                return hashCode;
            }
        }

        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        /// <returns>The copy of this instance.</returns>
        public object Clone()
        {
            // All three fields are value types, so the shallow copy shares nothing with the
            // original.
            return MemberwiseClone();
        }
        #endregion
    }
}
