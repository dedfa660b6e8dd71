using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.Display
{
    /// <summary>
    /// Class for Axis Type.
    /// </summary>
    public class Axis
    {
        /// <summary>
        /// Gets or sets the direction.
        /// </summary>
        /// <value>
        /// The direction.
        /// </value>
        [XmlAttribute]
        public AxisDirection Direction { get; set; }

        /// <summary>
        /// Gets or sets the name of the performance.
        /// </summary>
        /// <value>
        /// The name of the performance.
        /// </value>
        [XmlAttribute]
        public string PerformanceName { get; set; }

        /// <summary>
        /// Gets or sets the condition.
        /// </summary>
        /// <value>
        /// The condition.
        /// </value>
        [XmlAttribute]
        public string Condition { get; set; }

        /// <summary>
        /// Gets or sets the maximum.
        /// </summary>
        /// <value>
        /// The maximum.
        /// </value>
        public double Max { get; set; }

        /// <summary>
        /// Gets or sets the minimum.
        /// </summary>
        /// <value>
        /// The minimum.
        /// </value>
        public double Min { get; set; }

        /// <summary>
        /// Gets or sets the elements.
        /// </summary>
        /// <value>
        /// The elements.
        /// </value>
        public int Elements { get; set; }

        /// <summary>
        /// Gets or sets the floating format.
        /// </summary>
        /// <value>
        /// The floating format.
        /// </value>
        public string FloatingFormat { get; set; }

        /// <summary>
        /// Gets or sets the condition results.
        /// </summary>
        /// <value>
        /// The condition results.
        /// </value>
        [XmlIgnore]
        public List<ConditionResult> ConditionResults { get; set; }
    }
}
