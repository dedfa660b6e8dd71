using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.Display
{
    /// <summary>
    /// Class for Graphs result sorted by age condition.
    /// </summary>
    public class Graphs4AgeCondition
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [XmlAttribute]
        public AgeCondition Name { get; set; }

        /// <summary>
        /// Gets or sets the axis.
        /// </summary>
        /// <value>
        /// The axis.
        /// </value>
        [XmlElement("Axis", typeof(Axis))]
        public List<Axis> Axis { get; set; }
    }
}
