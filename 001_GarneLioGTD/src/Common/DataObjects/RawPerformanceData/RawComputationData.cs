/*
 * Maps one ComputationData XML element: the data type and unit are attributes, and the full-load
 * data and curves are child elements.
 */
using System;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.Common.DataObjects.RawPerformanceData
{
    [Serializable]
    [XmlRoot("ComputationData")]
    public class RawComputationData
    {
        [XmlAttribute]
        public PerformanceType DataType { get; set; }
        [XmlAttribute]
        public string Unit { get; set; }

        public RawFullLoad FullLoad { get; set; }

        /// <summary>
        /// Curves are read and written under the element name PartLoad, not Curves.
        /// </summary>
        [XmlElement("PartLoad")]
        public RawCurves Curves { get; set; }
    }
}
