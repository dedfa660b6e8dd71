using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities
{
    /// <summary>
    /// Simple class with text and disclaimer.
    /// </summary>
    public class TextWithDisclaimer
    {
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>
        /// The text.
        /// </value>
        [XmlText]
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the disclaimer.
        /// </summary>
        /// <value>
        /// The disclaimer.
        /// </value>
        [XmlAttribute]
        public string Disclaimer { get; set; }
    }
}
