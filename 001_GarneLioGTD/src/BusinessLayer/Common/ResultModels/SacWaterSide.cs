/*
 * Groups water-side entries as TextWithDisclaimer values on top of the NameProp base; it has no
 * logic, so unset entries stay null.
 */
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class SacWaterSide : NameProp
    {
        public TextWithDisclaimer VolFlowIn { get; set; }
        public TextWithDisclaimer TempWin { get; set; }
        public TextWithDisclaimer TempWout { get; set; }
        /// <summary>
        /// VelocityMin and VelocityMax are independent, and nothing here checks their order.
        /// </summary>
        public TextWithDisclaimer VelocityMin { get; set; }
        public TextWithDisclaimer VelocityMax { get; set; }
        public TextWithDisclaimer PressDropMaxW { get; set; }
        public TextWithDisclaimer FoulingCoeff { get; set; }
    }
}
