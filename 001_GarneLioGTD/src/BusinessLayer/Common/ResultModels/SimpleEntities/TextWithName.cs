using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities
{
    /// <summary>
    /// Extends NameProp by the XML text content
    /// </summary>
    public class TextWithName : NameProp
    {
        string text;

        /// <summary>
        /// The value becomes the element's content, with Name beside it as an attribute.
        /// </summary>
        [XmlText]
        public string Text
        {
            get => text;
            set => text = value;
        }
    }
}
