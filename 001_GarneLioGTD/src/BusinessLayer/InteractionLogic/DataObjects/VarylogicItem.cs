using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    /// <summary>
    /// The rating point of one engine mode.
    /// </summary>
    public class VarylogicItem
    {
        public EngineMode EngineMode { get; set; }

        public RatingFieldPoint RatingPoint { get; set; }
    }
}
