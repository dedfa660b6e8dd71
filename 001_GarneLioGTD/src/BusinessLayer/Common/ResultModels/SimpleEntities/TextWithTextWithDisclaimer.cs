using System.Collections.Generic;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities
{
    /// <summary>
    /// Simple class with text and attribute, extended by disclaimers.
    /// </summary>
    /// <seealso cref="GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities.TextWithText" />
    public class TextWithTextWithDisclaimer: TextWithText
    {
        /// <summary>
        /// Serialized as a wrapper element named Disclaimer holding one child element per entry.
        /// </summary>
        public List<Disclaimer> Disclaimer { get; set; }
    }
}
