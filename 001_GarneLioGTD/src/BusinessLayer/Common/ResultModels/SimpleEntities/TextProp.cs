using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities
{
    /// <summary>
    /// Base class implementing common behavior of values that display the Text component as XML attribute
    /// </summary>
    public abstract class TextProp
    {
        string textDescription;

        /// <summary>
        /// The attribute is named Text although the property is TextDescription, so renaming the
        /// property leaves the XML unchanged.
        /// </summary>
        [XmlAttribute("Text")]
        public string TextDescription
        {
            get => textDescription;
            set => textDescription = value;
        }
    }
}
