using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.Display
{
    /// <summary>
    /// Class for Mult y diagram, needed to draw a Diagram.
    /// </summary>
    public class MultiXyDiagram
    {
        /// <summary>
        /// Gets or sets the diagram parts.
        /// </summary>
        /// <value>
        /// The diagram parts.
        /// </value>
        [XmlElement("DiagramPart", typeof(DiagramPart))]
        public List<DiagramPart> DiagramParts { get; set; }

        /// <summary>
        /// Gets or sets the total elements.
        /// </summary>
        /// <value>
        /// The total elements.
        /// </value>
        public int TotalElements { get; set; }

        /// <summary>
        /// Gets or sets the engine mode the diagram shows.
        /// </summary>
        [XmlIgnore]
        public EngineMode EngineMode { get; set; }

        /// <summary>
        /// Gets or sets the results the curves are taken from.
        /// </summary>
        [XmlIgnore]
        public List<ModeResult> ModeResults { get; set; }

        /// <summary>
        /// Gets or sets the description of the condition the diagram shows.
        /// </summary>
        [XmlIgnore]
        public string CurrentCondition { get; set; }

        [XmlIgnore]
        public string FirstXAxisPerformanceDataName { get; set; }

        [XmlIgnore]
        public string SecondXAxisPerformanceDataName { get; set; }

        [XmlIgnore]
        public string FirstYAxisPerformanceDataName { get; set; }

        [XmlIgnore]
        public string SecondYAxisPerformanceDataName { get; set; }

        /// <summary>
        /// Gets or sets the name of the performance data that scales the first X axis.
        /// </summary>
        [XmlIgnore]
        public string FirstXAxisScalingPerformanceDataName { get; set; }

        /// <summary>
        /// Gets the axes in use, at most one per performance data name and direction.
        /// </summary>
        [XmlIgnore]
        public List<Axis> AssignedAxes { get; } = new List<Axis>();

        /// <summary>
        /// Gets the curves drawn.
        /// </summary>
        [XmlIgnore]
        public List<Curve> Curves { get; } = new List<Curve>();
    }
}
