/*
 * Describes one engine mode of a part-load table: Name and Base are EngineMode attributes, and
 * each Area child becomes a PartLoadPerformanceArea. Here the XmlRoot name matches the
 * ModePartLoad element the grid writes, so a mode reads the same whether it stands alone or is
 * nested.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Extensions;

namespace GarneLio.GTD.Common.DataObjects.Performance
{
	[XmlRoot("ModePartLoad")]
	[Serializable]
	public class PartLoadPerformanceMode
	{
		[XmlAttribute("Name")]
		public EngineMode Name { get; set; }

		[XmlAttribute("Base")]
		public EngineMode Base { get; set; }

		[XmlElement("Area", Type = typeof(PartLoadPerformanceArea))]
		public List<PartLoadPerformanceArea> Areas { get; set; }

	    [MethodImpl(MethodImplOptions.NoInlining)]
		public bool Equals(PartLoadPerformanceMode obj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool Equals(PartLoadPerformanceMode obj1, PartLoadPerformanceMode obj2)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<PartLoadPerformancePoint> GetDistinctAreaPoints()
		{
			return new List<PartLoadPerformancePoint>();
		}
	}
}
