using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [XmlRootAttribute("TCCompressionCurvePoint")]
    public class TCCompressionCurvePoint : ICloneable
    {
        /// <summary>
        /// The Point number
        /// </summary>
        [XmlAttribute("PointNumber")]
        public int PointNumber { get; set; }

        /// <summary>
        /// The pressure ratio
        /// </summary>
        [XmlAttribute("PressureRatio")]
        public double PressureRatio { get; set; }

        /// <summary>
        /// The efficiency
        /// </summary>
        [XmlAttribute("Efficiency")]
        public double Efficiency { get; set; }

        /// <summary>
        /// The minimum volume flow
        /// </summary>
        [XmlAttribute("VolFlowMin")]
        public double VolFlowMin { get; set; }

        /// <summary>
        /// The maximum volume flow
        /// </summary>
        [XmlAttribute("VolFlowMax")]
        public double VolFlowMax { get; set; }
        
        /// <summary>
        /// The minimum volume flow design factor
        /// </summary>
        [XmlAttribute("VolFlowMinDf")]
        public double VolFlowMinDf { get; set; }

        /// <summary>
        /// The maximum volume flow design factor
        /// </summary>
        [XmlAttribute("VolFlowMaxDf")]
        public double VolFlowMaxDf { get; set; }

        /// <summary>
        /// Creates a copy of this curve point
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone makes a shallow copy. Every member here is a value type, so the copy
            // shares nothing with the source. A reference-type member added later would be shared
            // between both copies, and callers must cast the returned object.
            return MemberwiseClone();
        }
    }
}
