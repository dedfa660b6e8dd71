/*
 * Holds five turbocharging values, each stored as a double XML attribute of the same name on a
 * TurboChargingData element; it has no logic, and a missing attribute deserializes as zero.
 */
using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
	[Serializable]
	[XmlRoot(ElementName = "TurboChargingData")]
	public class TurboChargingData
	{
		[XmlAttribute("TurboChargerEfficiency")]
		public double TurboChargerEfficiency { get; set; }

		[XmlAttribute("SuperElevation")]
		public double SuperElevation { get; set; }

		[XmlAttribute("WhrBypassCorrection")]
		public double WhrBypassCorrection { get; set; }

		[XmlAttribute("ScavengeAirPressureLimit")]
		public double ScavengeAirPressureLimit { get; set; }

		[XmlAttribute("PressureDrop")]
		public double PressureDrop { get; set; }
	}
}
