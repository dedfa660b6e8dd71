/*
 * Holds performance results for one age condition: the condition as an XML attribute, a
 * maximum-power value, and disclaimers and performance entries written as repeated elements.
 */
using System.Collections.Generic;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class PerfData4AgeCondition
    {
        /// <summary>
        /// XmlSerializer writes the enum value by its member name.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public AgeCondition Name { get; set; }

        [System.Xml.Serialization.XmlElement("Disclaimer", typeof(Disclaimer))]
        public List<Disclaimer> Disclaimer { get; set; }
        public ValueWithUnit MaxPower { get; set; }

        [System.Xml.Serialization.XmlElement("PerformanceData", typeof(PerformanceDataResult))]
        public List<PerformanceDataResult> PerformanceData { get; set; }
    }
}
