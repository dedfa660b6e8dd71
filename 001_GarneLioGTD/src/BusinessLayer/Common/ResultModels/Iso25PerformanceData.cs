/*
 * Wraps a list of performance results for XML output and marks them as preliminary unless a caller
 * says otherwise.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class Iso25PerformanceData
    {
        public Iso25PerformanceData()
        {
            // A new instance counts as preliminary until a caller sets this to false.
            this.Preliminary = true;
        }

        public bool Preliminary { get; set; }
        /// <summary>
        /// XmlElement writes each list item as a sibling PerformanceData element with no wrapping
        /// element around them.
        /// </summary>
        [XmlElement(Type = typeof(PerformanceDataResult), ElementName = "PerformanceData")]
        public List<PerformanceDataResult> PerformanceData { get; set; }
    }
}
