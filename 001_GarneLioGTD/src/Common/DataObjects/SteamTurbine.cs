/*
 * Holds one steam turbine's data for XML serialization: identity, producer, isentropic and
 * mechanical efficiencies at half and full load, messages and served cylinder counts.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [System.SerializableAttribute()]
    public class SteamTurbine
    {
        [XmlAttribute("Id")]
        public int Id { get; set; }
        [XmlAttribute("Name")]
        public string Name { get; set; }
        /// <summary>
        /// Written as a nested Producer element, since an object cannot be an XML attribute.
        /// </summary>
        [XmlElement("Producer")]
        public Producer Producer { get; set; }
        [XmlAttribute("IsentropicEfficiencyLoad50")]
        public double IsentropicEfficiencyLoad50 { get; set; }
        [XmlAttribute("MechanicalEfficiencyLoad50")]
        public double MechanicalEfficiencyLoad50 { get; set; }
        [XmlAttribute("IsentropicEfficiencyLoad100")]
        public double IsentropicEfficiencyLoad100 { get; set; }
        [XmlAttribute("MechanicalEfficiencyLoad100")]
        public double MechanicalEfficiencyLoad100 { get; set; }
        /// <summary>
        /// Written as a Messages wrapper with one Message child per entry; with no initializer it
        /// stays null on a new instance until set.
        /// </summary>
        [XmlArrayItem("Message")]
        [XmlArray("Messages")]
        public List<Message> Messages { get; set; }
        /// <summary>
        /// The cylinder counts the turbine serves, separated by commas.
        /// </summary>
        [XmlAttribute("Cylinder")]
        public string Cylinder { get; set; }
        [XmlAttribute("STGName")]
        public string STGName { get; set; }
    }
}
