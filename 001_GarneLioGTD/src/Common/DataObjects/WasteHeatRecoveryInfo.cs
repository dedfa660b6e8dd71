/*
 * Describes a waste heat recovery setup as XML: the flags, age condition and HpServiceSteam are
 * attributes, and the turbine and steam data are child elements.
 */
using System;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [XmlRoot("WasteHeatRecoveryInfo")]
    public class WasteHeatRecoveryInfo
    {
        /// <summary>
        /// The four flags start as true, so they are set both on an object built in code and on one
        /// read from XML that lacks the attribute.
        /// </summary>
        [XmlAttribute("PowerTurbineIncluded")]
        public bool PowerTurbineIncluded { get; set; } = true;
        [XmlElement("PowerTurbine")]
        public PowerTurbine PowerTurbine { get; set; }
        [XmlAttribute("SteamTurbineIncluded")]
        public bool SteamTurbineIncluded { get; set; } = true;
        [XmlElement("SteamTurbine")]
        public SteamTurbine SteamTurbine { get; set; }
        [XmlAttribute("HasDualPressureSteamTurbine")]
        public bool HasDualPressureSteamTurbine { get; set; } = true;
        [XmlAttribute("HasMaximumBypass")]
        public bool HasMaximumBypass { get; set; } = true;
        [XmlAttribute("MaximumBypassOptionAllowed")]
        public bool MaximumBypassOptionAllowed { get; set; } = true;
        /// <summary>
        /// When read, the text must name a member of AgeCondition, or deserialization fails.
        /// </summary>
        [XmlAttribute("AgeCondition")]
        public AgeCondition AgeCondition { get; set; }
        [XmlAttribute("HpServiceSteam")]
        public double HpServiceSteam { get; set; }
        [XmlElement("SteamInfo")]
        public WasteHeatRecoverySteamInfo WhrSteamInfo { get; set; }
    }
}
