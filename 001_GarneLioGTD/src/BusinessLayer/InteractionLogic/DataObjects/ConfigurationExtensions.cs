using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    public static class ConfigurationExtensions
    {
        /// <summary>
        /// The specifications that are engine tunings; all others are options.
        /// </summary>
        public static readonly EngineSpecification[] Tunings =
        {
            EngineSpecification.Standard, EngineSpecification.Delta, EngineSpecification.LowLoad, EngineSpecification.DeltaBypass, EngineSpecification.LowTv
        };

        /// <summary>
        /// True when both hold the same items, in any order.
        /// </summary>
        public static bool IsEquivalentTo<T>(this IEnumerable<T> first, IEnumerable<T> second)
        {
            var firstList = first.ToList();
            var secondList = second.ToList();
            return firstList.Count == secondList.Count && !firstList.Except(secondList).Any() && !secondList.Except(firstList).Any();
        }

        /// <summary>
        /// The points of the rating field row the point belongs to.
        /// </summary>
        public static List<RatingFieldPoint> GetRowPoints(this List<RatingFieldPoint> points, RatingFieldPoint point)
        {
            return points.Where(item => item.RatingFieldId == point.RatingFieldId).ToList();
        }

        /// <summary>
        /// The tunings an option can be had with: every tuning.
        /// </summary>
        public static List<EngineSpecification> AvailableFor(this EngineSpecification option)
        {
            return Tunings.ToList();
        }
    }
}
