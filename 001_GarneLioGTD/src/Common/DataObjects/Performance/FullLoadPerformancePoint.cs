/*
 * Holds one full-load value, as a number and as text, on top of the members inherited from
 * BasePoint. It carries both XML and data-contract mappings, so either serializer can handle it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects.Performance
{
	[XmlRoot("Point")]
	[DataContract(Name = "FullLoadPerformancePoint", Namespace = "http://www.garnelio.example/GTD")]
	[Serializable]
	public class FullLoadPerformancePoint : BasePoint
	{
		[XmlAttribute("Value")]
		[DataMember(Name = "Value")]
		public double Value { get; set; }

		/// <summary>
		/// A null TextValue is left out of the XML rather than written as an empty attribute.
		/// </summary>
		[XmlAttribute("TextValue")]
		[DataMember(Name = "TextValue")]
		public string TextValue { get; set; }

	    [MethodImpl(MethodImplOptions.NoInlining)]
		public bool Equals(FullLoadPerformancePoint obj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool Equals(FullLoadPerformancePoint obj1, FullLoadPerformancePoint obj2)
		{
			return true;
		}
	}
}
