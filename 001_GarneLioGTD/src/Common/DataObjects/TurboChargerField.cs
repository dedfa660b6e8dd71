/*
 * Records a turbocharger field: the number of turbochargers and scavenge air coolers, which
 * turbocharger and cooler by id with their names copied alongside, the engine cylinder id, power
 * and speed bounds, and the field's points. It only carries data.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.Common.DataObjects
{
	[Serializable]
	[XmlRoot(ElementName = "TurboChargerField")]
	public class TurboChargerField : ITurboChargerField
	{
		[XmlAttribute("Id")]
		public int Id { get; set; }
		/// <summary>
		/// Attribute names such as NumberOfTC and NumberOfSAC differ in case from the property
		/// names; the XML keeps the attribute spelling.
		/// </summary>
		[XmlAttribute("NumberOfTC")]
		public int NumberOfTc { get; set; }
		[XmlAttribute("NumberOfSAC")]
		public int NumberOfSac { get; set; }
		[XmlAttribute("TurboChargerId")]
		public int TurboChargerId { get; set; }
		[XmlAttribute("TurboChargerName")]
		public string TurboChargerName { get; set; }
		[XmlAttribute("TurboChargerFamily")]
		public string TurboChargerFamily { get; set; }
		[XmlAttribute("TurboChargerProducer")]
		public string TurboChargerProducer { get; set; }
		[XmlAttribute("ScavengeAirCoolerId")]
		public int ScavengeAirCoolerId { get; set; }
		[XmlAttribute("ScavengeAirCoolerName")]
		public string ScavengeAirCoolerName { get; set; }
		/// <summary>
		/// Serialized as a FieldPoints element wrapping TurboChargerFieldPoint items; the property
		/// name Points never appears in the XML.
		/// </summary>
		[XmlArray("FieldPoints")]
		[XmlArrayItem("TurboChargerFieldPoint")]
		public List<TurboChargerFieldPoint> Points { get; set; }
		[XmlAttribute("EngineCylinderId")]
		public int EngineCylinderId { get; set; }
		[XmlAttribute("MinPower")]
		public double MinPower { get; set; }
		[XmlAttribute("MaxPower")]
		public double MaxPower { get; set; }
		[XmlAttribute("MinSpeed")]
		public double MinSpeed { get; set; }
		[XmlAttribute("MaxSpeed")]
		public double MaxSpeed { get; set; }
		/// <summary>
		/// The engine cylinder record of <see cref="EngineCylinderId"/>, linked by the data access
		/// layer, which holds its type.
		/// </summary>
		[XmlIgnore]
		public object EngineCylinder { get; set; }
	}
}
