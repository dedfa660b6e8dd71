using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// These properties have no XML attributes, so each one is written as a child element named
    /// after the property.
    /// </summary>
    [Serializable]
    [XmlRoot("VentilationInfo")]
    public class VentilationInfo
    {
        /// <summary>
        /// [kW]
        /// </summary>
        public double BoilerPower { get; set; }
        /// <summary>
        /// [kW]
        /// </summary>
        public double AuxiliaryEnginePower { get; set; }
        /// <summary>
        /// [K]
        /// </summary>
        public double DeltaT { get; set; }
    }
}
