using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    /// <summary>
    /// An engine type as the configuration sees it, and the specifications the configuration
    /// treats apart.
    /// </summary>
    public class EngineTypeItem
    {
        public const EngineSpecification Tier3NOxCertification = EngineSpecification.Tier3;

        /// <summary>
        /// The engine data holds no specification for these; MissingSpecification is never
        /// selected, so the cases that test for them do not apply.
        /// </summary>
        public const EngineSpecification VariFuelOpportunityLoadSpecification = EngineSpecification.MissingSpecification;
        public const EngineSpecification ICS4080Variant = EngineSpecification.MissingSpecification;
        public const EngineSpecification ICS4345Variant = EngineSpecification.MissingSpecification;
        public const EngineSpecification ICS4085Variant = EngineSpecification.MissingSpecification;
        public const EngineSpecification ICS4385Variant = EngineSpecification.MissingSpecification;
        public const EngineSpecification ICS4090Variant = EngineSpecification.MissingSpecification;
        public const EngineSpecification ICSAndWP90Variant = EngineSpecification.MissingSpecification;

        public EngineTypeItem(EngineType engineType)
        {
            EngineType = engineType;
            AllowedCylinders = (engineType.Cylinders ?? new List<Cylinder>()).OrderBy(item => item.Number).ToList();
            // Highest power first, so the last point is the one of least power.
            Point = (engineType.RatingField ?? new RatingField()).OrderByDescending(item => item.Power).ThenByDescending(item => item.Speed).ToList();
        }

        public EngineType EngineType { get; private set; }

        public int Key => EngineType.Id;

        public List<Cylinder> AllowedCylinders { get; private set; }

        /// <summary>
        /// The rating field points of the type.
        /// </summary>
        public List<RatingFieldPoint> Point { get; private set; }
    }
}
