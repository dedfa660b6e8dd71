/*
 * Attaches a list of part-load curves to the members inherited from BasePoint.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects.Performance
{
	[XmlRoot("Point")]
	[Serializable]
	public class PartLoadPerformancePoint : BasePoint
	{
		/// <summary>
		/// Unlike the other lists, these items sit inside a Curves wrapper as Curve elements. A
		/// null list writes no Curves element, and an empty list writes an empty Curves element.
		/// </summary>
		[XmlArray("Curves")]
		[XmlArrayItem("Curve")]
		public List<PartLoadCurve> Curves { get; set; }

	    [MethodImpl(MethodImplOptions.NoInlining)]
		public bool Equals(PartLoadPerformancePoint obj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool Equals(PartLoadPerformancePoint obj1, PartLoadPerformancePoint obj2)
		{
			return true;
		}
	}
}
