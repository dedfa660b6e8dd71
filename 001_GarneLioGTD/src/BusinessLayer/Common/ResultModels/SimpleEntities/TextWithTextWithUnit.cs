using System.Xml.Serialization;
using GarneLio.GTD.Common.Units;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities
{
    /// <summary>
    /// Simple class with text and attribute, extended by a unit.
    /// </summary>
    /// <seealso cref="GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities.TextWithText" />
    public class TextWithTextWithUnit: TextWithText
    {
        /// <summary>
        /// Gets or sets the unit.
        /// </summary>
        /// <value>
        /// The unit.
        /// </value>
        [XmlAttribute]
        public UnitsOfMeasure Unit { get; set; }
    }
}
