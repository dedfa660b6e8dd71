using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Units;
using GarneLio.GTD.DataAccessLayer;
using GarneLio.GTD.DataAccessLayer.Repositories;

namespace GarneLio.GTD.BusinessLayer.Computation
{
	/// <summary>
	/// Rating field of an engine type as points in percent of the rating point R1: X speed,
	/// Y power, Limit 0 for the field border.
	/// </summary>
	public class RatingFieldModel
	{
		private readonly EngineType engineType;

		public RatingFieldModel(EngineType engineType, FuelType fuelType, ResultValue resultValue, EngineMode engineMode)
		{
			this.engineType = engineType;
		}

		public RatingFieldPointList GetFieldPoints()
		{
			var list = new RatingFieldPointList();
			List<RatingFieldPoint> points = engineType.RatingField ?? new List<RatingFieldPoint>();
			if (points.Count == 0)
				return list;
			double speed = points.Max(point => point.Speed);
			double power = points.Max(point => point.Power);
			list.AddRange(points.Select(point => new RatingFieldPointList.Item { X = point.Speed / speed * 100, Y = point.Power / power * 100, Limit = 0 }));
			return list;
		}
	}

	/// <summary>
	/// Results of an engine type's rating field: ShaftPowerCorr is the power of its R1 point
	/// [kW per cylinder]. An engine type known by name only is read from the engine data.
	/// </summary>
	public class EngineRatingFieldModel
	{
		public ResultSet Compute(EngineType engineType, FuelType fuelType, EngineMode engineMode, IEnumerable<AmbientCondition> conditions, ResultValue resultValue)
		{
			RatingField ratingField = engineType.RatingField ?? RepositoryPool.Instance.GetDataRepository<EngineTypeRepository>().GetEngineType(engineType.Name).RatingField;
			var resultSet = new ResultSet();
			resultSet.Data[resultValue] = new ValueWithUnit(Converter.ConvertToSi(UnitsOfMeasure.Kilowatt, ratingField.Max(point => point.Power)), UnitsOfMeasure.Kilowatt);
			return resultSet;
		}
	}

	public class RatingFieldPointList : List<RatingFieldPointList.Item>
	{
		public class Item
		{
			public double X { get; set; }
			public double Y { get; set; }
			public double Limit { get; set; }
		}
	}

	/// <summary>
	/// Reads a rating field: Y over X along the field border.
	/// </summary>
	public static class Interpolator
	{
		public static double GetY(RatingFieldPointList points, ResultValue xName, ValueWithUnit x, ResultValue lineName, double lineValue, ResultValue yName)
		{
			return GetY(points, xName, x, lineName, lineValue, yName, null, out _, out _);
		}

		/// <summary>
		/// Linear interpolation of Y at x between the border points next to it, scaled to the
		/// line value [% of R1]; the out values are the X of these points.
		/// </summary>
		public static double GetY(RatingFieldPointList points, ResultValue xName, ValueWithUnit x, ResultValue lineName, double lineValue, ResultValue yName, ValueWithUnit y, out double xLower, out double xUpper)
		{
			var border = points.Where(point => point.Limit == 0).OrderBy(point => point.X).ToList();
			var lower = border.LastOrDefault(point => point.X <= x.Value) ?? border.First();
			var upper = border.FirstOrDefault(point => point.X > x.Value) ?? border.Last();
			xLower = lower.X;
			xUpper = upper.X;
			double yValue = upper.X == lower.X ? lower.Y : lower.Y + (upper.Y - lower.Y) * (x.Value - lower.X) / (upper.X - lower.X);
			return yValue * lineValue / 100;
		}
	}
}
