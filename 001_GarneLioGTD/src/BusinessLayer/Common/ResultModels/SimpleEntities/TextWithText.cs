using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities
{
    /// <summary>
    /// Extends TextProp by the XML text content
    /// </summary>
    public class TextWithText : TextProp
    {
        string text;

        /// <summary>
        /// This is element content. The inherited TextDescription is a separate attribute that is
        /// also called Text.
        /// </summary>
        [XmlText]
        public string Text
        {
            get => text;
            set => text = value;
        }
    }
}
