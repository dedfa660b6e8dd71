/*
 * Groups results as a TextProp-derived data holder. Five properties pair a value with text, Ppc
 * pairs text with text, and two properties are bare doubles.
 */
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class StartingAirSystem : TextProp
    {
        public ValueWithUnitWithText Nos { get; set; }
        public TextWithText Ppc { get; set; }
        public ValueWithUnitWithText Rsi { get; set; }
        public ValueWithUnitWithText Ei { get; set; }
        public ValueWithUnitWithText Ac { get; set; }
        /// <summary>
        /// Acn and Arn are plain numbers placed beside Ac and Ar. Nothing in this class links them,
        /// so whoever sets one has to keep the pair consistent.
        /// </summary>
        public double Acn { get; set; }
        public ValueWithUnitWithText Ar { get; set; }
        public double Arn { get; set; }
    }
}
