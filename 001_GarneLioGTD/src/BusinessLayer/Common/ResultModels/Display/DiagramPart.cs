using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.Display
{
    /// <summary>
    /// Class For DiagramPart type.
    /// </summary>
    public class DiagramPart
    {
        /// <summary>
        /// Gets or sets the curve.
        /// </summary>
        /// <value>
        /// The curve.
        /// </value>
        [XmlElement("Curve", typeof(string))]
        public List<string> Curve { get; set; }

        /// <summary>
        /// Gets or sets the absolut elements.
        /// </summary>
        /// <value>
        /// The absolut elements.
        /// </value>
        public int AbsolutElements { get; set; }

        /// <summary>
        /// Gets or sets the performance name of the diagram base axis.
        /// </summary>
        /// <value>
        /// The performance name of the diagram base axis.
        /// </value>
        public string AxisPerformanceName { get; set; }
    }
}
