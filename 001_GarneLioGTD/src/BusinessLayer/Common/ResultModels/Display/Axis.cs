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

        /// <summary>
        /// Gets or sets the name of the performance data (same as PerformanceName).
        /// </summary>
        [XmlIgnore]
        public string PerformanceDataName { get => PerformanceName; set => PerformanceName = value; }

        /// <summary>
        /// Gets or sets the direction (same as Direction).
        /// </summary>
        [XmlIgnore]
        public AxisDirection AxisDirection { get => Direction; set => Direction = value; }

        /// <summary>
        /// Gets or sets the minimum (same as Min).
        /// </summary>
        [XmlIgnore]
        public double MinValue { get => Min; set => Min = value; }

        /// <summary>
        /// Gets or sets the maximum (same as Max).
        /// </summary>
        [XmlIgnore]
        public double MaxValue { get => Max; set => Max = value; }

        /// <summary>
        /// Gets or sets whether the minimum is preset rather than taken from the results.
        /// </summary>
        [XmlIgnore]
        public bool MinValueFixed { get; set; }

        /// <summary>
        /// Gets or sets whether the maximum is preset rather than taken from the results.
        /// </summary>
        [XmlIgnore]
        public bool MaxValueFixed { get; set; }

        /// <summary>
        /// Gets or sets how the range is found; a dynamic range is widened to the results.
        /// </summary>
        [XmlIgnore]
        public YAxisRangeType RangeType { get; set; }

        /// <summary>
        /// Gets or sets the name of the X axis a Y axis is drawn against.
        /// </summary>
        [XmlIgnore]
        public string XAxisPerformanceDataName { get; set; }

        public Axis()
        {
        }

        /// <summary>
        /// An X axis of the named performance data.
        /// </summary>
        public Axis(string performanceDataName) : this(performanceDataName, AxisDirection.X, string.Empty)
        {
        }

        /// <summary>
        /// An axis of the named performance data in the given direction.
        /// </summary>
        public Axis(string performanceDataName, AxisDirection axisDirection, string xAxisPerformanceDataName)
        {
            PerformanceName = performanceDataName;
            Direction = axisDirection;
            XAxisPerformanceDataName = xAxisPerformanceDataName;
        }
    }
}
