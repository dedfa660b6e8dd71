using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.Common.DataObjects.Performance
{
	/// <summary>
	/// The full-load performance grids of an engine, by fuel and mode.
	/// </summary>
	[Serializable]
	public class FullLoadPerformanceSpecification
	{
		[XmlElement("Fuel")]
		public List<FullLoadPerformanceFuel> FullLoadPerformanceFuels { get; set; }
	}

	/// <summary>
	/// The full-load performance grids of one fuel, by mode.
	/// </summary>
	[Serializable]
	public class FullLoadPerformanceFuel
	{
		[XmlAttribute("FuelType")]
		public FuelType FuelType { get; set; }

		[XmlElement("Mode")]
		public List<FullLoadPerformanceModeItem> FullLoadPerformanceModes { get; set; }
	}

	/// <summary>
	/// The full-load performance grids of one mode, model type, arrangement and performance type.
	/// </summary>
	[Serializable]
	public class FullLoadPerformanceModeItem
	{
		[XmlAttribute("ModelType")]
		public ModelType ModelType { get; set; }

		[XmlAttribute("EngineArrangement")]
		public EngineArrangement EngineArrangement { get; set; }

		[XmlAttribute("EngineMode")]
		public EngineMode EngineMode { get; set; }

		[XmlAttribute("PerformanceType")]
		public PerformanceType PerformanceType { get; set; }

		[XmlElement("ComputationData")]
		public List<FullLoadPerformanceGrid> FullLoadPerformanceGrids { get; set; }
	}
}
