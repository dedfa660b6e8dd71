/*
 * Holds two exhaust gas backpressure values, one per tier, and a flag, each written as an XML
 * attribute of a ScrubberInfo element.
 */
using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [XmlRoot("ScrubberInfo")]
    public class ScrubberInfo
    {
        private double exhaustGasBackpressureTier2;

        private double exhaustGasBackpressureTier3;

        private bool forAllTierIsSelected;

        /// <summary>
        /// The attribute names differ from the property names. Renaming a property leaves the XML
        /// unchanged, but editing either string stops existing files from filling that value.
        /// </summary>
        [XmlAttribute("ExhaustGasBackpressTier2")]
        public double ExhaustGasBackpressureTier2
        {
            get
            {
                return this.exhaustGasBackpressureTier2;
            }

            set
            {
                this.exhaustGasBackpressureTier2 = value;
            }
        }

        [XmlAttribute("ExhaustGasBackpressTier3")]
        public double ExhaustGasBackpressureTier3
        {
            get
            {
                return this.exhaustGasBackpressureTier3;
            }

            set
            {
                this.exhaustGasBackpressureTier3 = value;
            }
        }

        [XmlAttribute("ForAllTierIsSelected")]
        public bool ForAllTierIsSelected
        {
            get
            {
                return this.forAllTierIsSelected;
            }

            set
            {
                this.forAllTierIsSelected = value;
            }
        }
    }
}
