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
        /// <summary>
        /// True when the boiler's air comes from a forced draft fan.
        /// </summary>
        public bool ForceDraftFanControlled { get; set; }
        /// <summary>
        /// [%]
        /// </summary>
        public double ForceDraftFanBoilerSeaMargin { get; set; }
        /// <summary>
        /// [%]
        /// </summary>
        public double ForceDraftFanBoilerHarborMargin { get; set; }
        /// <summary>
        /// [m3/h]
        /// </summary>
        public double ForceDraftFanVolume { get; set; }
        /// <summary>
        /// [% of CMCR power]
        /// </summary>
        public double DiffBoilerForceDraftFanPowerPercent { get; set; }
        /// <summary>
        /// [kW]
        /// </summary>
        public double ExtraAirFlowPower { get; set; }
        /// <summary>
        /// [kW]
        /// </summary>
        public double ExtraAirFlowBoilerAir { get; set; }
    }
}
