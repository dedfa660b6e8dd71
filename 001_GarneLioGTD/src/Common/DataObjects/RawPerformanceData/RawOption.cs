/*
 * Represents one engine option as an Option element whose only content is its EngineSpecification
 * value in the Name attribute.
 */
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;
using System;

namespace GarneLio.GTD.Common.DataObjects.RawPerformanceData
{
    [XmlRoot("Option")]
    [Serializable()]
    public class RawOption
    {
        #region Properties
        private EngineSpecification _name;
        [XmlAttribute()]
        public EngineSpecification Name
        {
            get { return _name; }
            set { _name = value; }
        }

        #endregion
    }
}
