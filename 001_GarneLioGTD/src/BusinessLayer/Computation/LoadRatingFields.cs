using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Computation
{
	/// <summary>
	/// Values of the reference performance data over the load.
	/// </summary>
	public static class LoadRatingFields
	{
		/// <summary>
		/// Linear interpolation of a result between the two reference loads
		/// (MaximumContinuousRating) next to the given load; outside the loads the nearest two
		/// are extended.
		/// </summary>
		public static ValueWithUnit Interpolate(List<PerformanceData> performanceDataList, ResultValue resultValue, ValueWithUnit load)
		{
			var points = performanceDataList.OrderBy(data => data.FindValue(ResultValue.MaximumContinuousRating).Value).ToList();
			int upper = points.FindIndex(data => data.FindValue(ResultValue.MaximumContinuousRating).Value >= load.Value);
			upper = upper < 0 ? points.Count - 1 : System.Math.Max(upper, 1);
			if (points.Count == 1 || upper >= points.Count)
				upper = points.Count - 1;
			int lower = points.Count == 1 ? 0 : upper - 1;
			double x0 = points[lower].FindValue(ResultValue.MaximumContinuousRating).Value;
			double x1 = points[upper].FindValue(ResultValue.MaximumContinuousRating).Value;
			ValueWithUnit y0 = points[lower].FindValue(resultValue);
			double y1 = points[upper].FindValue(resultValue).Value;
			double value = x1 == x0 ? y0.Value : y0.Value + (y1 - y0.Value) * (load.Value - x0) / (x1 - x0);
			return new ValueWithUnit(value, y0.Unit);
		}
	}
}
