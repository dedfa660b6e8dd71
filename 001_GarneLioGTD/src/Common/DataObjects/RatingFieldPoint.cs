namespace GarneLio.GTD.Common.DataObjects
{
	using System;
	using System.Xml.Serialization;
	using GarneLio.GTD.Common.Interfaces;

	[Serializable]
	[XmlRoot("Point")]
	public class RatingFieldPoint : BasePoint, IRatingFieldPoint
	{
		/// <summary>
		/// The XML key is "PointName", so renaming the property leaves stored files readable.
		/// </summary>
		[XmlAttribute("PointName")]
		public string Name { get; set; }
	}
}
