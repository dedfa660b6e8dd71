/*
 * Groups the points of one part-load area. Each point is written as a separate Point element
 * directly under Area, because XmlElement on a list adds no wrapping element.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects.Performance
{
	[XmlRoot("Area")]
	[Serializable]
	public class PartLoadPerformanceArea
	{
		[XmlElement("Point", Type = typeof(PartLoadPerformancePoint))]
		public List<PartLoadPerformancePoint> AreaPoints { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Equals(PartLoadPerformanceArea obj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool Equals(PartLoadPerformanceArea obj1, PartLoadPerformanceArea obj2)
		{
			return true;
		}
	}
}
