/*
 * Pairs an engine mode name with its computation data entries, written as a Mode element whose
 * Name attribute holds the enum member and whose ComputationData children repeat without a
 * wrapper.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;
using System;

namespace GarneLio.GTD.Common.DataObjects.RawPerformanceData
{
    [XmlRoot("Mode")]
    [Serializable()]
    public class RawMode
    {
        private EngineMode _name;
        [XmlAttribute()]
        public EngineMode Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private List<RawComputationData> _computationDatas;
        [XmlElement("ComputationData", typeof(RawComputationData))]
        public List<RawComputationData> ComputationDatas
        {
            get { return _computationDatas; }
            set { _computationDatas = value; }
        }
    }
}
