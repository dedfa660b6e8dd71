/*
 * Holds nine exhaust gas and boiler settings as XML attributes and gives them value equality, so
 * two instances with the same settings count as equal. Equals(object) filters out null, the same
 * reference and a different runtime type before calling the typed Equals, which compares every
 * property. GetHashCode combines the same nine properties in the same order, so instances that
 * compare equal also hash alike.
 */
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.Common.DataObjects
{
    [System.Serializable]
    [XmlRoot("ExhaustGasInfo")]
    public class ExhaustGasInfo  
    {
        private double _boilerOutletTemperature;
        private double _PipesExhaustGasTemperatureDrop;
        private double _steamPressure;
        private double _feedWaterTemperature;
        private double _pinchPointTempDiffInlet;
        private double _pinchPointTempDiffOutlet;
        private double _steamMassFlowReq;
        private bool _superHeaterAvailable = false;
        private double _superHeaterPressLoss;

        [XmlAttribute("BoilerOutletTemperature")]
        public double BoilerOutletTemperature 
        {
            get => _boilerOutletTemperature;
            set => _boilerOutletTemperature = value;
        }

        [XmlAttribute("PipesExhaustGasTemperatureDrop")]
        public double PipesExhaustGasTemperatureDrop 
        {
            get => _PipesExhaustGasTemperatureDrop;
            set => _PipesExhaustGasTemperatureDrop = value;
        }

        [XmlAttribute("SteamPressure")]
        public double SteamPressure 
        {
            get => _steamPressure;
            set => _steamPressure = value;
        }

        [XmlAttribute("FeedWaterTemperature")]
        public double FeedWaterTemperature 
        {
            get => _feedWaterTemperature;
            set => _feedWaterTemperature = value;
        }

        [XmlAttribute("PinchPointTempDiffInlet")]
        public double PinchPointTempDiffInlet 
        {
            get => _pinchPointTempDiffInlet;
            set => _pinchPointTempDiffInlet = value;
        }

        [XmlAttribute("PinchPointTempDiffOutlet")]
        public double PinchPointTempDiffOutlet 
        {
            get => _pinchPointTempDiffOutlet;
            set => _pinchPointTempDiffOutlet = value;
        }

        /// <summary>
        /// The property is stored under SteamMassFlow, so XML files must use that name rather than
        /// SteamMassFlowReq.
        /// </summary>
        [XmlAttribute("SteamMassFlow")]
        public double SteamMassFlowReq 
        {
            get => _steamMassFlowReq;
            set => _steamMassFlowReq = value;
        }

        [XmlAttribute("SuperHeaterAvailable")]
        public bool SuperHeaterAvailable 
        {
            get => _superHeaterAvailable;
            set => _superHeaterAvailable = value;
        }

        [XmlAttribute("SuperHeaterPressLoss")]
        public double SuperHeaterPressLoss 
        {
            get => _superHeaterPressLoss;
            set => _superHeaterPressLoss = value;
        }

        public ExhaustGasInfo() {}

        public ExhaustGasInfo(BoilerType boilerType)
        {
        }

        /// <summary>
        /// Because every property has a public setter, an instance used as a dictionary key or set
        /// member must not be changed afterwards, or its hash changes and lookups miss it.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;

            // Comparing exact runtime types means a derived instance never equals a base instance
            // with the same values, which keeps Equals symmetric.
            if (GetType() != obj.GetType())
                return false;
                // The cast cannot fail here because the runtime types have just been shown to
                // match.
                ExhaustGasInfo other = (ExhaustGasInfo)obj;
                return Equals(other);
        }

        public bool Equals(ExhaustGasInfo exhaustGasInfo)
        {
            if (ReferenceEquals(null, exhaustGasInfo)) return false;
            // double.Equals is used instead of == so that NaN matches NaN, which keeps equality
            // consistent with GetHashCode; the bool is compared with ==.
            return this.BoilerOutletTemperature.Equals(exhaustGasInfo.BoilerOutletTemperature) &&
                this.PipesExhaustGasTemperatureDrop.Equals(exhaustGasInfo.PipesExhaustGasTemperatureDrop) &&
                this.SteamPressure.Equals(exhaustGasInfo.SteamPressure) &&
                this.FeedWaterTemperature.Equals(exhaustGasInfo.FeedWaterTemperature) &&
                this.PinchPointTempDiffInlet.Equals(exhaustGasInfo.PinchPointTempDiffInlet) &&
                this.PinchPointTempDiffOutlet.Equals(exhaustGasInfo.PinchPointTempDiffOutlet) &&
                this.SteamMassFlowReq.Equals(exhaustGasInfo.SteamMassFlowReq) &&
                this.SuperHeaterAvailable == exhaustGasInfo.SuperHeaterAvailable &&
                this.SuperHeaterPressLoss.Equals(exhaustGasInfo.SuperHeaterPressLoss);
        }

        public override int GetHashCode()
        {
            // Unchecked lets the repeated multiplication by 397 wrap on overflow instead of
            // throwing in a checked build.
            unchecked
            {
                // For an instance left at its defaults every double hashes to 0 and false hashes
                // to 0, so each step keeps 0 and the result is 0.
                int hashCode = BoilerOutletTemperature.GetHashCode();
                hashCode = (hashCode * 397) ^ PipesExhaustGasTemperatureDrop.GetHashCode();
                hashCode = (hashCode * 397) ^ SteamPressure.GetHashCode();
                hashCode = (hashCode * 397) ^ FeedWaterTemperature.GetHashCode();
                hashCode = (hashCode * 397) ^ PinchPointTempDiffInlet.GetHashCode();
                hashCode = (hashCode * 397) ^ PinchPointTempDiffOutlet.GetHashCode();
                hashCode = (hashCode * 397) ^ SteamMassFlowReq.GetHashCode();
                hashCode = (hashCode * 397) ^ SuperHeaterAvailable.GetHashCode();
                hashCode = (hashCode * 397) ^ SuperHeaterPressLoss.GetHashCode();
                return hashCode;
            }
        }
    }
}
