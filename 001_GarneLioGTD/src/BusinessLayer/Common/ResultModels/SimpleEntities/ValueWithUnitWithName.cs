using System.Xml.Serialization;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities
{
    /// <summary>
    /// Simple class with value and unit, extended by a name.
    /// </summary>
    /// <seealso cref="GarneLio.GTD.Common.DataObjects.ValueWithUnit" />
    public class ValueWithUnitWithName : ValueWithUnit
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [XmlAttribute]
        public string Name { get; set; }
    }
}
