/*
 * Groups scavenge air cooler choices under an Id. The list is written as a ScavengeAirCoolers
 * element with one ScavengeAirCooler child per item.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [XmlRoot("ScavengeAirCoolerSelection")]
    public class ScavengeAirCoolerSelection
    {
        private int id;

        /// <summary>
        /// Null until assigned. If the element is absent from the XML, the list is left null rather
        /// than empty.
        /// </summary>
        private List<ScavengeAirCoolerSelectionItem> scavengeAirCoolers;

        [XmlAttribute("Id")]
        public int Id
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }

        [XmlArray("ScavengeAirCoolers")]
        [XmlArrayItem("ScavengeAirCooler")]
        public List<ScavengeAirCoolerSelectionItem> ScavengeAirCoolers
        {
            get
            {
                return this.scavengeAirCoolers;
            }

            set
            {
                this.scavengeAirCoolers = value;
            }
        }
    }
}
