/*
 * Serializes a list of power values as repeated Power elements, with no wrapping element around
 * them.
 */
using System.Xml.Serialization;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class ShowPerfDataInTables
    {
        [XmlElement("Power", typeof(ValueWithUnit))]
        public System.Collections.Generic.List<ValueWithUnit> Power { get; set; }
    }
}
