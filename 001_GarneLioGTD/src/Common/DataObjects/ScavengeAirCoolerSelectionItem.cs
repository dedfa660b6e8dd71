/*
 * Holds one scavenge air cooler choice: a cooler id, a count and an upper and a lower power limit,
 * each written as an XML attribute.
 */
using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// The root name matches the array item name used by ScavengeAirCoolerSelection, so the entry
    /// has the same element name whether it stands alone or sits in a list.
    /// </summary>
    [Serializable]
    [XmlRoot("ScavengeAirCooler")]
    public class ScavengeAirCoolerSelectionItem
    {
        private int scavengeAirCoolerId;

        private int numberOfSac;

        /// <summary>
        /// Stored as given. This class does not relate it to PowLimLow or check their order.
        /// </summary>
        private double powLimUp;

        private double powLimLow;

        [XmlAttribute("ScavengeAirCoolerId")]
        public int ScavengeAirCoolerId
        {
            get
            {
                return this.scavengeAirCoolerId;
            }

            set
            {
                this.scavengeAirCoolerId = value;
            }
        }

        [XmlAttribute("NumberOfSac")]
        public int NumberOfSac
        {
            get
            {
                return this.numberOfSac;
            }

            set
            {
                this.numberOfSac = value;
            }
        }

        [XmlAttribute("PowLimUp")]
        public double PowLimUp
        {
            get
            {
                return this.powLimUp;
            }

            set
            {
                this.powLimUp = value;
            }
        }

        [XmlAttribute("PowLimLow")]
        public double PowLimLow
        {
            get
            {
                return this.powLimLow;
            }

            set
            {
                this.powLimLow = value;
            }
        }
    }
}
