/*
 * Holds a producer's id, short name and full name as XML attributes, and can copy itself.
 */
namespace GarneLio.GTD.Common.DataObjects
{
	using System;
	using System.Xml.Serialization;

	[Serializable]
	[XmlRoot("Producer")]
	public class Producer : ICloneable
	{
		private int id;

		private string name;

		private string fullName;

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

		[XmlAttribute("FullName")]
		public string FullName
		{
			get { return this.fullName; }
			set { this.fullName = value; }
		}

		public object Clone()
		{
			// A shallow copy is enough here: the fields are an int and strings, and strings cannot
			// change, so the copy shares nothing mutable.
			return this.MemberwiseClone();
		}
	}
}
