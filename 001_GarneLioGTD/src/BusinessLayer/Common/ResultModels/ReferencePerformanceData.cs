using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    /// <summary>
    /// Same XML shape as RealEpd: Condition becomes an attribute and PerfData4EngineMode becomes
    /// repeated elements.
    /// </summary>
    public class ReferencePerformanceData
	{
		[System.Xml.Serialization.XmlElementAttribute("PerfData4EngineMode", typeof(PerfData4EngineMode))]
		public List<PerfData4EngineMode> PerfData4EngineMode { get; set; }

		[XmlAttribute]
		public ConditionType Condition { get; set; }

		/// <summary>
		/// A single reference value and the name of the performance data it is for.
		/// </summary>
		[XmlAttribute]
		public string PerformanceDataName { get; set; }

		public GarneLio.GTD.Common.DataObjects.ValueWithUnit Value { get; set; }
	}
}
