using System.Collections.Generic;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.Display
{
    /// <summary>
    /// Points of one performance data (Y) over another (X), for an engine mode and condition.
    /// </summary>
    public class Curve
    {
        public string XAxisPerformanceDataName { get; }

        public string YAxisPerformanceDataName { get; }

        /// <summary>
        /// Gets or sets the points, Y by X.
        /// </summary>
        public Dictionary<double, double> Points { get; set; } = new Dictionary<double, double>();

        public EngineMode EngineMode { get; set; }

        public ConditionType Condition { get; set; }

        public Curve(string xAxisPerformanceDataName, string yAxisPerformanceDataName)
        {
            XAxisPerformanceDataName = xAxisPerformanceDataName;
            YAxisPerformanceDataName = yAxisPerformanceDataName;
        }
    }
}
