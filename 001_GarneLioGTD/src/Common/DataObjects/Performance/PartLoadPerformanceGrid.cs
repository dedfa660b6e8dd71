/*
 * Maps a part-load performance table to XML in the same shape as the full-load grid, but under a
 * ComputationDataPartLoad root with ModePartLoad children. The two kinds of table are therefore
 * told apart by their element names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.Common.DataObjects.Performance
{
	[XmlRoot("ComputationDataPartLoad")]
	[Serializable]
	public class PartLoadPerformanceGrid
	{
		/// <summary>
		/// Stored by enum member name; a name that PerformanceType does not define makes
		/// deserialization fail.
		/// </summary>
		[XmlAttribute("DataType")]
		public PerformanceType DataType { get; set; }

		[XmlElement("ModePartLoad", Type = typeof(PartLoadPerformanceMode))]
		public List<PartLoadPerformanceMode> Modes { get; set; }

	    [MethodImpl(MethodImplOptions.NoInlining)]
		public bool Equals(PartLoadPerformanceGrid obj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool Equals(PartLoadPerformanceGrid obj1, PartLoadPerformanceGrid obj2)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PartLoadPerformanceMode GetMode(EngineMode mode)
		{
			return new PartLoadPerformanceMode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PartLoadPerformanceMode GetModeOrDiesel(EngineMode mode)
		{
			return new PartLoadPerformanceMode();
		}
	}
}
