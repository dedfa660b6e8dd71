using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Whether the parameters of an engine mode are optimized for a number of cylinders.
    /// </summary>
    [Serializable]
    [XmlRoot("OptimizedParameter")]
    public class OptimizedParameter
    {
        [XmlAttribute("Cylinders")]
        public int Cylinders { get; set; }

        [XmlAttribute("Optimized")]
        public bool Optimized { get; set; }
    }
}
