using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities
{
    /// <summary>
    /// Simple class with value, unit and name, extended by a remark.
    /// </summary>
    /// <seealso cref="GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities.ValueWithUnitWithName" />
    public class ValueWithUnitWithNameWithRemark : ValueWithUnitWithName
    {
        /// <summary>
        /// Gets or sets the remark.
        /// </summary>
        /// <value>
        /// The remark.
        /// </value>
        [XmlAttribute]
        public string Remark { get; set; }
    }
}
