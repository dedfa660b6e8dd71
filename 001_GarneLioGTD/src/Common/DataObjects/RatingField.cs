/*
 * Keeps the rating field as a list of named points and finds the standard points by name; it is
 * serialized as the list itself under an EngineType root.
 */
namespace GarneLio.GTD.Common.DataObjects
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Serialization;

	[Serializable]
	[XmlRoot("EngineType")]
	public class RatingField : List<RatingFieldPoint>
	{
		public RatingFieldPoint GetPointR1()
		{
			// Matches the name exactly and case-sensitively; with duplicates the first one wins,
			// and with no match the result is null, as in each lookup below.
			return this.FirstOrDefault(point => point.Name == "R1");
		}

		public RatingFieldPoint GetPointR2()
		{
			return this.FirstOrDefault(point => point.Name == "R2");
		}

		public RatingFieldPoint GetPointR3()
		{
			return this.FirstOrDefault(point => point.Name == "R3");
		}

		public RatingFieldPoint GetPointR4()
		{
			return this.FirstOrDefault(point => point.Name == "R4");
		}

		public RatingFieldPoint GetPointR1Plus()
		{
			return this.FirstOrDefault(point => point.Name == "R1+");
		}

		public RatingFieldPoint GetPointR2Plus()
		{
			return this.FirstOrDefault(point => point.Name == "R2+");
		}
	}
}
