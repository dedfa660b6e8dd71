/*
 * Describes a turbocharger as an XML element: scalar data as attributes, compression curve points
 * and messages as wrapped child lists, plus a Producer reference. Clone gives a copy whose lists
 * and list items are new objects, so editing one copy's curve or messages leaves the other alone.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using System.Xml.Schema;

namespace GarneLio.GTD.Common.DataObjects
{
	[Serializable]
	[XmlRoot(ElementName = "TurboCharger")]
	public class TurboCharger : ICloneable
	{
		public object Clone()
		{
			// MemberwiseClone copies every field, so at this point both lists and Producer are
			// still shared with the original.
			TurboCharger clonedTC = (TurboCharger)this.MemberwiseClone();

			//// as shallow cloning, "messages" do have references to the other objects, so need to perform -
			//// deep clone for all the properties
			if (Messages != null)
			{
				// ToList builds a new list of item clones in place of the shared reference; a null
				// list stays null.
				clonedTC.Messages = clonedTC.Messages.Select(item => (Message)item.Clone()).ToList();
			}

			if (TCCompressionCurvePoints != null)
			{
				clonedTC.TCCompressionCurvePoints = clonedTC.TCCompressionCurvePoints.Select(item => (TCCompressionCurvePoint)item.Clone()).ToList();
			}
			return clonedTC;
		}

		[XmlAttribute("Id")]
		public int Id { get; set; }

		[XmlAttribute("Name")]
		public string Name { get; set; }

		[XmlAttribute("Family")]
		public string Family { get; set; }

		[XmlAttribute("ProducerId")]
		public int ProducerId { get; set; }

		[XmlAttribute("VlocDif")]
		public double VlocDif { get; set; }

		[XmlAttribute("QlocDif")]
		public double QlocDif { get; set; }

		[XmlAttribute("QengDif")]
		public double QengDif { get; set; }

		[XmlAttribute("MassTC")]
		public double MassTC { get; set; }

		[XmlAttribute("QloTC")]
		public double QloTC { get; set; }

		[XmlAttribute("VloTC")]
		public double VloTC { get; set; }

		[XmlAttribute("OilPressureBefore")]
		public double OilPressureBefore { get; set; }

		[XmlAttribute("OilTemperatureBefore")]
		public double OilTemperatureBefore { get; set; }

		[XmlAttribute("DelHead")]
		public double DelHead { get; set; }

		[XmlAttribute("Approved")]
		public bool Approved { get; set; } = true;

		[XmlAttribute("GradeTC")]
		public string GradeTC { get; set; }

		[XmlArray("TCCompressionCurvePoints")]
		[XmlArrayItem("TCCompressionCurvePoint")]
		public List<TCCompressionCurvePoint> TCCompressionCurvePoints { get; set; }
		[XmlArray("Messages")]
		[XmlArrayItem("Message")]
		public List<Message> Messages { get; set; }

		public Producer Producer { get; set; }

		public TurboCharger() { }
	}
}
