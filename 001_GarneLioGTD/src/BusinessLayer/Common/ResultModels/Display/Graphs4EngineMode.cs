using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.Display
{
    /// <summary>
    /// Class for Graph result order by engine mode.
    /// </summary>
    public class Graphs4EngineMode
    {
        /// <summary>
        /// Gets or sets the name of the mode.
        /// </summary>
        /// <value>
        /// The name of the mode.
        /// </value>
        [XmlAttribute("Name")]
        public EngineMode ModeName { get; set; }

        /// <summary>
        /// Gets or sets the mode base.
        /// </summary>
        /// <value>
        /// The mode base.
        /// </value>
        [XmlAttribute("ModeBase")]
        public EngineMode ModeBase { get; set; }

        /// <summary>
        /// Gets or sets the text mode text.
        /// </summary>
        /// <value>
        /// The text mode text.
        /// </value>
        [XmlAttribute("ModeText")]
        public string ModeText { get; set; }

        /// <summary>
        /// Gets or sets the multi xy diagram.
        /// </summary>
        /// <value>
        /// The multi xy diagram.
        /// </value>
        public MultiXyDiagram MultiXyDiagram { get; set; }

        /// <summary>
        /// Gets the diagrams of the mode.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<MultiXyDiagram> Cur7
        {
            get { return MultiXyDiagram == null ? Enumerable.Empty<MultiXyDiagram>() : new[] { MultiXyDiagram }; }
        }

        /// <summary>
        /// Gets the names of the performance data drawn as curves in the diagram parts.
        /// </summary>
        [XmlIgnore]
        public List<string> PerformanceDataNames
        {
            get { return Cur7.Where(d => d.DiagramParts != null).SelectMany(d => d.DiagramParts).Where(p => p.Curve != null).SelectMany(p => p.Curve).Distinct().ToList(); }
        }

        /// <summary>
        /// Gets or sets the graphs4 age condition.
        /// </summary>
        /// <value>
        /// The graphs4 age condition.
        /// </value>
        [XmlElement("Graphs4AgeCondition", typeof(Graphs4AgeCondition))]
        public List<Graphs4AgeCondition> Graphs4AgeCondition { get; set; }
    }
}
