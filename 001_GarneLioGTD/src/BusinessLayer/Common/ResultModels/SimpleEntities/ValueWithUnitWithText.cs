using System.Xml.Serialization;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities
{
    /// <summary>
    /// Simple class with value and unit, extended by a text.
    /// </summary>
    /// <seealso cref="GarneLio.GTD.Common.DataObjects.ValueWithUnit" />
    public class ValueWithUnitWithText : ValueWithUnit
    {
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>
        /// The text.
        /// </value>
        [XmlAttribute("Text")]
        public string TextDescription { get; set; }
    }
}
