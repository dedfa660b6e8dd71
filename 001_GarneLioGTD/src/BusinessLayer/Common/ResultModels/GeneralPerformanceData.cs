/*
 * Groups performance data per engine mode together with the condition the data apply to and the
 * reference values, shaped for XML serialization.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class GeneralPerformanceData
    {
        private List<PerfData4EngineMode> perfData4EngineMode;
        /// <summary>
        /// Each entry is written as a repeated PerfData4EngineMode element with no wrapper element,
        /// and a null list emits none.
        /// </summary>
        [XmlElement("PerfData4EngineMode", Type = typeof(PerfData4EngineMode))]
        public List<PerfData4EngineMode> PerfData4EngineMode { get; set; } = null;

        /// <summary>
        /// The condition the data are for.
        /// </summary>
        [XmlAttribute]
        public GarneLio.GTD.Common.Enums.ConditionType Condition { get; set; }

        /// <summary>
        /// Reference values by performance data name.
        /// </summary>
        [XmlElement("ReferencePerformanceData", Type = typeof(ReferencePerformanceData))]
        public List<ReferencePerformanceData> ReferencePerformanceDatas { get; set; }
    }
}
