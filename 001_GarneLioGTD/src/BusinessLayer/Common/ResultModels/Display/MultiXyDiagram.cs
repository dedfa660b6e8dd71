using System.Collections.Generic;
using System.Xml.Serialization;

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
    }
}
