using System.Xml.Serialization;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities
{
    /// <summary>
    /// Simple class with value and unit, extended by a disclaimer.
    /// </summary>
    /// <seealso cref="GarneLio.GTD.Common.DataObjects.ValueWithUnit" />
    public class ValueWithUnitWithDisclaimer : ValueWithUnit
    {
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
