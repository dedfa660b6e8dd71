/*
 * XML-serializable performance data for one condition, which is written as an attribute of the
 * element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class RealEpd
	{
		/// <summary>
		/// The items are written as repeated sibling elements with no wrapping list element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("PerfData4EngineMode", typeof(PerfData4EngineMode))]
		public List<PerfData4EngineMode> PerfData4EngineMode { get; set; }

		[XmlAttribute]
		public ConditionType Condition { get; set; }
	}
}
