using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Tools.Messaging
{
    /// <summary>
    /// Defines the different exception message types.
    /// </summary>
    [Serializable]
    public enum DetailedMessageType
    {
        /// <summary>
        /// Undefined type
        /// </summary>
        [XmlEnum("None")]
        None,

        /// <summary>
        /// Component exception message
        /// </summary>
        [XmlEnum("CompMessage")]
        CompMessage,

        /// <summary>
        /// Engine exception message
        /// </summary>
        [XmlEnum("EngineMessage")]
        EngineMessage,

        /// <summary>
        /// CylinderSpecification exception message
        /// </summary>
        [XmlEnum("CylSpecMessage")]
        CylSpecMessage,

        /// <summary>
        /// Turbocharger exception message
        /// </summary>
        [XmlEnum("TcMessage")]
        TcMessage,

        /// <summary>
        /// ScavengeAirCooler exception message
        /// </summary>
        [XmlEnum("SacMessage")]
        SacMessage,

        /// <summary>
        /// AuxiliaryBlower exception message
        /// </summary>
        [XmlEnum("AuxBMessage")]
        AuxBMessage,

        /// <summary>
        /// PowerTurbine exception message
        /// </summary>
        [XmlEnum("PtMessage")]
        PtMessage,

        /// <summary>
        /// SteamTurbine exception message
        /// </summary>
        [XmlEnum("StMessage")]
        StMessage,

        /// <summary>
        /// Report exception message type.
        /// </summary>
        [XmlEnum("ReportMessage")]
        ReportMessage,
    }
}
