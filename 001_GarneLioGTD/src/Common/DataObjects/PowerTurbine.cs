/*
 * Holds one power turbine's data for XML serialization, with no behaviour of its own. Identity,
 * name, power and both efficiencies are written as attributes, the producer as a nested element,
 * and the efficiency points and messages as wrapped lists.
 */
namespace GarneLio.GTD.Common.DataObjects
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;

	[Serializable]
	public class PowerTurbine
	{
		private int id;
		private string name;
		private Producer producer;
		private double power;
		private double isentropicEfficiency;
		private double mechanicalEfficiency;
		/// <summary>
		/// Written as a PowerTurbineEfficiency element with one NumberedPoint child per entry; null
		/// until assigned, so check before iterating.
		/// </summary>
		private List<NumberedPoint> powerTurbineEfficiency;
		/// <summary>
		/// Like the efficiency list, null until assigned; written as a Messages element with
		/// Message children.
		/// </summary>
		private List<Message> messages;

		[XmlAttribute("Id")]
		public int Id
		{
			get { return this.id; }
			set { this.id = value; }
		}

		[XmlAttribute("Name")]
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		/// <summary>
		/// Written as a child element rather than an attribute, because Producer is a class with
		/// attributes of its own.
		/// </summary>
		[XmlElement("Producer")]
		public Producer Producer
		{
			get { return this.producer; }
			set { this.producer = value; }
		}

		[XmlAttribute("Power")]
		public double Power
		{
			get { return this.power; }
			set { this.power = value; }
		}

		[XmlAttribute("IsentropicEfficiency")]
		public double IsentropicEfficiency
		{
			get { return this.isentropicEfficiency; }
			set { this.isentropicEfficiency = value; }
		}

		[XmlAttribute("MechanicalEfficiency")]
		public double MechanicalEfficiency
		{
			get { return this.mechanicalEfficiency; }
			set { this.mechanicalEfficiency = value; }
		}

		[XmlArray("PowerTurbineEfficiency")]
		[XmlArrayItem("NumberedPoint")]
		public List<NumberedPoint> PowerTurbineEfficiency
		{
			get { return this.powerTurbineEfficiency; }
			set { this.powerTurbineEfficiency = value; }
		}

		[XmlArray("Messages")]
		[XmlArrayItem("Message")]
		public List<Message> Messages
		{
			get { return this.messages; }
			set { this.messages = value; }
		}

		/// <summary>
		/// The cylinder counts the turbine serves, separated by commas.
		/// </summary>
		[XmlAttribute("Cylinder")]
		public string Cylinder { get; set; }

		[XmlAttribute("PTGName")]
		public string PTGName { get; set; }
	}
}
