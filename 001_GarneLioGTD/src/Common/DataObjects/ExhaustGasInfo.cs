using System;
using GarneLio.GTD.Common.Enums;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Contains all properties of ExhaustGasInfo class.
    /// </summary>
    [Serializable]
    [XmlRoot("ExhaustGasInfo")]
    public class ExhaustGasInfo
    {
        #region Properties

        /// <summary>
        /// Nine boiler settings, each stored as an XML attribute, so a missing attribute leaves the
        /// value at 0 or false. XmlSerializer creates instances through the public parameterless
        /// constructor.
        /// </summary>
        private double _boilerOutletTemperature;
        /// <summary>
        /// Gets and sets the Boiler Outlet Temperature of the ExhaustGasInfo Object.
        /// </summary>
        [XmlAttribute("BoilerOutletTemperature")]
        public double BoilerOutletTemperature
        {
            get { return _boilerOutletTemperature; }
            set { _boilerOutletTemperature = value; }
        }

        private double _pipesExhaustGasTemperatureDrop;
        /// <summary>
        /// Gets and sets the Exhaust Gas Temperature Drop in the Pipes of the Object.
        /// </summary>
        [XmlAttribute("PipesExhaustGasTemperatureDrop")]
        public double PipesExhaustGasTemperatureDrop
        {
            get { return _pipesExhaustGasTemperatureDrop; }
            set { _pipesExhaustGasTemperatureDrop = value; }
        }

        private double _steamPressure;
        /// <summary>
        /// Gets and sets the Steam of the Object.
        /// </summary>
        [XmlAttribute("SteamPressure")]
        public double SteamPressure
        {
            get { return _steamPressure; }
            set { _steamPressure = value; }
        }

        private double _feedWaterTemperature;
        /// <summary>
        /// Gets and sets the Feed Water of the Object.
        /// </summary>
        [XmlAttribute("FeedWaterTemperature")]
        public double FeedWaterTemperature
        {
            get { return _feedWaterTemperature; }
            set { _feedWaterTemperature = value; }
        }

        private double _pinchPointTempDiffInlet;
        /// <summary>
        /// Gets and sets the Pinch Point Temp Diff at the Inlet of the Object.
        /// </summary>
        [XmlAttribute("PinchPointTempDiffInlet")]
        public double PinchPointTempDiffInlet
        {
            get { return _pinchPointTempDiffInlet; }
            set { _pinchPointTempDiffInlet = value; }
        }


        private double _pinchPointTempDiffOutlet;
        /// <summary>
        /// Gets and sets the Pinch Point Temp Diff at the Outlet of the Object.
        /// </summary>
        [XmlAttribute("PinchPointTempDiffOutlet")]
        public double PinchPointTempDiffOutlet
        {
            get { return _pinchPointTempDiffOutlet; }
            set { _pinchPointTempDiffOutlet = value; }
        }

        /// <summary>
        /// Stored under the attribute SteamMassFlow, not the property name. Changing that string
        /// would leave older files reading 0.
        /// </summary>
        private double _steamMassFlowReq;
        /// <summary>
        /// Gets and sets the Steam Mass Flow of the Object.
        /// </summary>
        [XmlAttribute("SteamMassFlow")]
        public double SteamMassFlowReq
        {
            get { return _steamMassFlowReq; }
            set { _steamMassFlowReq = value; }
        }

        private bool _superHeaterAvailable;
        /// <summary>
        /// Gets and sets the operational parameter whether a super heater is available. 
        /// </summary>
        [XmlAttribute("SuperHeaterAvailable")]
        public bool SuperHeaterAvailable
        {
            get { return _superHeaterAvailable; }
            set { _superHeaterAvailable = value; }
        }

        /// <summary>
        /// The pressure loss is kept and compared even when SuperHeaterAvailable is false. Two
        /// settings that differ only there are not equal.
        /// </summary>
        private double _superHeaterPressLoss;
        /// <summary>
        /// Gets and sets the Super Heater Pressure Loss of the Object.
        /// </summary>
        [XmlAttribute("SuperHeaterPressLoss")]
        public double SuperHeaterPressLoss
        {
            get { return _superHeaterPressLoss; }
            set { _superHeaterPressLoss = value; }
        }

        /// <summary>
        /// Gets and sets which point the boiler outlet is specified by.
        /// </summary>
        [XmlAttribute("ExhaustGasSettling")]
        public BoilerOutletTemperatureSetting ExhaustGasSettling { get; set; }
        #endregion

            #region Constructor
            /// <summary>
            /// Standard constructor.
            /// </summary>
            public ExhaustGasInfo() : this(BoilerType.DoubleStageTurbine)
            {}

            /// <summary>
            /// Constructor that takes the boiler type.
            /// </summary>
            /// <param name="boilerType">The boiler type.</param>
            public ExhaustGasInfo(BoilerType boilerType)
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
            // Reference identity returns true at once. Null or a different type falls through to
            // false.
            if (this == obj)
                ret = true;
            else if (obj is ExhaustGasInfo exhaustGasInfo)
                ret = Equals(exhaustGasInfo);

            return ret;
        }

        /// <summary>
        /// Returns true if the object is of the same value as this one.
        /// </summary>
        /// <param name="exhaustGasInfo">The object to be checked against this.</param>
        public bool Equals(ExhaustGasInfo exhaustGasInfo)
        {
            // Every double is compared exactly, so a recomputed value such as 0.1 + 0.2 does not
            // match a stored 0.3. All nine fields must agree for two instances to be equal.
            return exhaustGasInfo != null &&
                    _boilerOutletTemperature == exhaustGasInfo.BoilerOutletTemperature &&
                    _pipesExhaustGasTemperatureDrop == exhaustGasInfo.PipesExhaustGasTemperatureDrop &&
                    _steamPressure == exhaustGasInfo.SteamPressure &&
                    _feedWaterTemperature == exhaustGasInfo.FeedWaterTemperature &&
                    _pinchPointTempDiffInlet == exhaustGasInfo.PinchPointTempDiffInlet &&
                    _pinchPointTempDiffOutlet == exhaustGasInfo.PinchPointTempDiffOutlet &&
                    _steamMassFlowReq == exhaustGasInfo.SteamMassFlowReq &&
                    _superHeaterAvailable == exhaustGasInfo.SuperHeaterAvailable &&
                    _superHeaterPressLoss == exhaustGasInfo.SuperHeaterPressLoss;
        }

        /// <summary>
        /// Gets the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // This uses the same 397 multiply-and-XOR scheme as the other setting classes, over
            // all nine fields in Equals order. Any field added to Equals must also be hashed here.
            // Changing a setting changes the hash, so an instance should not be modified while it
            // is a key in a dictionary or set.
            unchecked
            {
                int hashCode = _boilerOutletTemperature.GetHashCode();
                hashCode = (hashCode * 397) ^ _pipesExhaustGasTemperatureDrop.GetHashCode();
                hashCode = (hashCode * 397) ^ _steamPressure.GetHashCode();
                hashCode = (hashCode * 397) ^ _feedWaterTemperature.GetHashCode();
                hashCode = (hashCode * 397) ^ _pinchPointTempDiffInlet.GetHashCode();
                hashCode = (hashCode * 397) ^ _pinchPointTempDiffOutlet.GetHashCode();
                hashCode = (hashCode * 397) ^ _steamMassFlowReq.GetHashCode();
                hashCode = (hashCode * 397) ^ _superHeaterAvailable.GetHashCode();
                hashCode = (hashCode * 397) ^ _superHeaterPressLoss.GetHashCode();

                return hashCode;
            }
        }
        #endregion
    }
}
