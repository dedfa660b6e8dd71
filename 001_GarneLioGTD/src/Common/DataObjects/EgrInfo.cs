/*
 * Holds an EGR arrangement choice, two flags and three backpressure values, each written as an XML
 * attribute. The three display strings are marked XmlIgnore, so they are neither written nor read.
 * Equals and GetHashCode use the same six stored fields. Two instances that carry equal stored
 * values therefore match as keys in a dictionary or set, whatever their display strings hold.
 */
using System;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [XmlRoot("EgrInfo")]
    public class EgrInfo
    {
        /// <summary>
        /// XmlSerializer writes the enum by member name, so renaming an EgrSystemType member
        /// changes how stored files are read.
        /// </summary>
        private EgrSystemType arrangement;

        private bool additionalEconomiser;

        private bool isArrangementSelectable;

        private double icerAddExhaustGasBackpressureGas;

        private double icerAddExhaustGasBackpressureDiesel;

        private double icerAddExhaustGasBackpressureDieselIcer;

        [XmlAttribute("Arrangement")]
        public EgrSystemType Arrangement
        {
            get
            {
                return this.arrangement;
            }

            set
            {
                this.arrangement = value;
            }
        }

        [XmlAttribute("AdditionalEconomiser")]
        public bool AdditionalEconomiser
        {
            get
            {
                return this.additionalEconomiser;
            }

            set
            {
                this.additionalEconomiser = value;
            }
        }

        [XmlAttribute("IsArrangementSelectable")]
        public bool IsArrangementSelectable
        {
            get
            {
                return this.isArrangementSelectable;
            }

            set
            {
                this.isArrangementSelectable = value;
            }
        }

        [XmlAttribute("IcerAddExhaustGasBackpressureGas")]
        public double IcerAddExhaustGasBackpressureGas
        {
            get
            {
                return this.icerAddExhaustGasBackpressureGas;
            }

            set
            {
                this.icerAddExhaustGasBackpressureGas = value;
            }
        }

        [XmlAttribute("IcerAddExhaustGasBackpressureDiesel")]
        public double IcerAddExhaustGasBackpressureDiesel
        {
            get
            {
                return this.icerAddExhaustGasBackpressureDiesel;
            }

            set
            {
                this.icerAddExhaustGasBackpressureDiesel = value;
            }
        }

        [XmlAttribute("IcerAddExhaustGasBackpressureDieselIcer")]
        public double IcerAddExhaustGasBackpressureDieselIcer
        {
            get
            {
                return this.icerAddExhaustGasBackpressureDieselIcer;
            }

            set
            {
                this.icerAddExhaustGasBackpressureDieselIcer = value;
            }
        }

        /// <summary>
        /// The three backpressures as last shown, with their unit; not stored.
        /// </summary>
        [XmlIgnore]
        public string IcerHotAddExhaustGasPressureDropStringUpdated { get; set; }

        [XmlIgnore]
        public string IcerHotAddExhaustGasPressureDropOilStringUpdated { get; set; }

        [XmlIgnore]
        public string IcerHotDieselIcerPressureDropStringUpdated { get; set; }

        /// <summary>
        /// The "as" cast yields null for null or for any other type, and the typed overload then
        /// returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as EgrInfo);
        }

        /// <summary>
        /// Compares the doubles exactly and leaves out the display strings, so changing only the
        /// shown text never changes equality. Any field added here must also be added to
        /// GetHashCode, or equal objects could hash differently.
        /// </summary>
        public bool Equals(EgrInfo egrInfo)
        {
            if (egrInfo == null)
                return false;

            return
                this.arrangement == egrInfo.arrangement &&
                this.additionalEconomiser == egrInfo.additionalEconomiser &&
                this.isArrangementSelectable == egrInfo.isArrangementSelectable &&
                this.icerAddExhaustGasBackpressureDiesel == egrInfo.icerAddExhaustGasBackpressureDiesel &&
                this.icerAddExhaustGasBackpressureDieselIcer == egrInfo.icerAddExhaustGasBackpressureDieselIcer &&
                this.icerAddExhaustGasBackpressureGas == egrInfo.icerAddExhaustGasBackpressureGas;
        }

        public override int GetHashCode()
        {
            int hashcode = 0;
            unchecked // Overflow is fine, just wrap
            {
                // These are the 32-bit FNV offset basis and prime. Casting the basis to int
                // compiles only inside unchecked, and the cast gives -2128831035.
                hashcode = (int)2166136261;
                // Each step multiplies the running hash by the prime, with overflow wrapping, and
                // then XORs in one field. The field order therefore changes the result, but equal
                // objects still hash alike.
                hashcode = (hashcode * 16777619) ^ (int)this.arrangement;
                // bool.GetHashCode gives 1 for true and 0 for false, so each flag flips the low
                // bit of the product.
                hashcode = (hashcode * 16777619) ^ this.additionalEconomiser.GetHashCode();
                hashcode = (hashcode * 16777619) ^ this.isArrangementSelectable.GetHashCode();
                hashcode = (hashcode * 16777619) ^ this.icerAddExhaustGasBackpressureDiesel.GetHashCode();
                hashcode = (hashcode * 16777619) ^ this.icerAddExhaustGasBackpressureDieselIcer.GetHashCode();
                hashcode = (hashcode * 16777619) ^ this.icerAddExhaustGasBackpressureGas.GetHashCode();
            }

            return hashcode;
        }
    }
}
