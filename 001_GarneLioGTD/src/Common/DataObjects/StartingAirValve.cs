using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// A starting valve of the starting air data.
    /// </summary>
    [Serializable]
    public class StartingAirValve
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        /// <summary>
        /// The highest air pressure the valve takes [bar]; null where the data gives none.
        /// </summary>
        [XmlElement("PISMaxPressure")]
        public ValueWithUnit PISMaxPressureValue { get; set; }

        /// <summary>
        /// Air the valve lets into the cylinders per start and kg m2 of total inertia [kg].
        /// </summary>
        [XmlAttribute("AirConsumption")]
        public double AirConsumption { get; set; }
    }
}
