/*
 * Describes one engine mode of a full-load table: the Name and Base attributes hold EngineMode
 * member names, and each Area child becomes a FullLoadPerformanceArea. The XmlRoot name applies
 * only when a mode is serialized on its own; inside a grid the element is named Mode by the grid's
 * property.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Extensions;

namespace GarneLio.GTD.Common.DataObjects.Performance
{
	[XmlRoot("FullLoadPerformanceMode")]
	[Serializable]
	public class FullLoadPerformanceMode
	{
		[XmlAttribute("Name")]
		public EngineMode Name { get; set; }

		[XmlAttribute("Base")]
		public EngineMode Base { get; set; }

		[XmlElement("Area", Type = typeof(FullLoadPerformanceArea))]
		public List<FullLoadPerformanceArea> Areas { get; set; }

	    [MethodImpl(MethodImplOptions.NoInlining)]
		public bool Equals(FullLoadPerformanceMode obj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool Equals(FullLoadPerformanceMode obj1, FullLoadPerformanceMode obj2)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<FullLoadPerformancePoint> GetDistinctAreaPoints()
		{
			return new List<FullLoadPerformancePoint>();
		}
	}
}
