using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.Display
{
    /// <summary>
    /// Class for all Graph result objects.
    /// </summary>
    public class DisplayData
    {
        /// <summary>
        /// Gets or sets the create date.
        /// </summary>
        /// <value>
        /// The create date.
        /// </value>
        [XmlIgnore]
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// Gets or sets the create date string.
        /// </summary>
        /// <value>
        /// The create date string.
        /// </value>
        [XmlElement("CreateDate")]
        public string CreateDateStr { get; set; }

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the graphs.
        /// </summary>
        /// <value>
        /// The graphs.
        /// </value>
        public Graphs Graphs { get; set; }

        /// <summary>
        /// Enumerates the graphs of each engine mode.
        /// </summary>
        public IEnumerator<Graphs4EngineMode> GetEnumerator()
        {
            return (Graphs?.Graphs4EngineMode ?? new List<Graphs4EngineMode>()).GetEnumerator();
        }
    }

    /// <summary>
    /// Class for graphs grouped by engine mode.
    /// </summary>
    public class Graphs
    {
        /// <summary>
        /// Gets or sets the graphs4 engine mode.
        /// </summary>
        /// <value>
        /// The graphs4 engine mode.
        /// </value>
        [XmlElement("Graphs4EngineMode", typeof(Graphs4EngineMode))]
        public List<Graphs4EngineMode> Graphs4EngineMode { get; set; }
    }
}
