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

		/// <summary>
		/// Whether the point may be taken out of a list of points on show.
		/// </summary>
		[XmlIgnore]
		public bool RemoveRatingPointAvailable { get; set; }

		/// <summary>
		/// Set by the configuration from the rating field; not part of the engine data.
		/// </summary>
		[XmlIgnore]
		public GarneLio.GTD.Common.Enums.RatingFieldPointType PointType { get; set; }

		[XmlIgnore]
		public double Csr { get; set; }

		[XmlIgnore]
		public int RatingFieldId { get; set; }

		/// <summary>
		/// Mean effective pressure at the point [Pa]; not part of the engine data.
		/// </summary>
		[XmlIgnore]
		public double MeanEffectivePressure { get; set; }

		/// <summary>
		/// The engine mode and fuel type the point belongs to (Engine.RatingFieldPoints); not part of the engine data.
		/// </summary>
		[XmlIgnore]
		public GarneLio.GTD.Common.Enums.EngineMode EngineMode { get; set; }

		[XmlIgnore]
		public GarneLio.GTD.Common.Enums.FuelType FuelType { get; set; }
	}
}
