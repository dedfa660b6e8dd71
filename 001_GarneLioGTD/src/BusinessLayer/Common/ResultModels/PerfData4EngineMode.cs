using System.Collections.Generic;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class PerfData4EngineMode
    {
        [System.Xml.Serialization.XmlAttribute]
        public EngineMode Name { get; set; }

        /// <summary>
        /// Age-condition entries are written as repeated sibling elements with no wrapping list
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("PerfData4AgeCondition", typeof(PerfData4AgeCondition))]
        public List<PerfData4AgeCondition> PerfData4AgeCondition { get; set; }

        /// <summary>
        /// Whether the mode counts when the best value over all modes is chosen.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool IsRelevant { get; set; }
    }
}
