using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.Common.DataObjects.Performance
{
	/// <summary>
	/// The part-load performance grids of an engine, by fuel and mode.
	/// </summary>
	[Serializable]
	public class PartLoadPerformanceSpecification
	{
		[XmlElement("Fuel")]
		public List<PartLoadPerformanceFuel> PartLoadPerformanceFuels { get; set; }
	}

	/// <summary>
	/// The part-load performance grids of one fuel, by mode.
	/// </summary>
	[Serializable]
	public class PartLoadPerformanceFuel
	{
		[XmlAttribute("FuelType")]
		public FuelType FuelType { get; set; }

		[XmlElement("Mode")]
		public List<PartLoadPerformanceModeItem> PartLoadPerformanceModes { get; set; }
	}

	/// <summary>
	/// The part-load performance grids of one mode, model type, arrangement and performance type.
	/// </summary>
	[Serializable]
	public class PartLoadPerformanceModeItem
	{
		[XmlAttribute("ModelType")]
		public ModelType ModelType { get; set; }

		[XmlAttribute("EngineArrangement")]
		public EngineArrangement EngineArrangement { get; set; }

		[XmlAttribute("EngineMode")]
		public EngineMode EngineMode { get; set; }

		[XmlAttribute("PerformanceType")]
		public PerformanceType PerformanceType { get; set; }

		[XmlElement("ComputationDataPartLoad")]
		public List<PartLoadPerformanceGrid> PartLoadPerformanceGrids { get; set; }
	}
}
