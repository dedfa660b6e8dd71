using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// Defines the different engine modes.
    /// </summary>
    [Serializable]
    public enum EngineMode
    {
        /// <summary>Missing Mode.</summary>
        [XmlEnum("MissingMode")]
        MissingMode,

        /// <summary>Engine type Diesel.</summary>
        [XmlEnum("Diesel")]
        Diesel,

        /// <summary>Gas MK7.</summary>
        [XmlEnum("Gas")]
        Gas,

        /// <summary>
        /// Read and written in XML as the XmlEnum text. Changing that text stops XML holding the
        /// old text from deserializing to this member.
        /// </summary>
        [XmlEnum("Methanol")]
        Methanol,

        [XmlEnum("Ammonia")]
        Ammonia,

        /// <summary> Specified Catalytic Reduction.</summary>
        [XmlEnum("Scr")]
        Scr,

        /// <summary> Steam Power Converter.</summary>
        [XmlEnum("Spc")]
        Spc,

        /// <summary>Specified Catalytic Reduction and Steam Power Converter.</summary>
        [XmlEnum("ScrSpc")]
        ScrSpc,
        
        /// <summary>Schnuertl Turbo Compound.</summary>
        [XmlEnum("Stc")]
        Stc,

        /// <summary>
        /// Shares its XML text with EngineSpecification.Icer, but the two enums are separate types
        /// and do not convert into each other.
        /// </summary>
        [XmlEnum("Icer")]
        Icer,

        [XmlEnum("Otto")]
        Otto,

        [XmlEnum("Cpp")]
        Cpp,

        // The load programmes of the ESPM test output (TxtCreator.WriteEspmInTxt).

        [XmlEnum("MinimumLoad")]
        MinimumLoad,

        [XmlEnum("ContractMaximumPower")]
        ContractMaximumPower,

        [XmlEnum("SCR_Bypass")]
        SCR_Bypass,

        [XmlEnum("ProjectGuideMethod")]
        ProjectGuideMethod,

        // The operating points offered by the ESPM output window besides the fuel modes.

        [XmlEnum("Design")]
        Design,

        [XmlEnum("SpecificMcr")]
        SpecificMcr,

        [XmlEnum("Iso")]
        Iso,

        // The turbocharger modes of the ESPM test output (ResultsController.GenerateEspmTestOutput):
        // with power take-off (Pto), auxiliary blowers (Aux) or both; Max runs without high/low control.

        [XmlEnum("Tc")]
        Tc,

        [XmlEnum("TcPto")]
        TcPto,

        [XmlEnum("TcPtoMax")]
        TcPtoMax,

        [XmlEnum("TcAux")]
        TcAux,

        [XmlEnum("TcAuxMax")]
        TcAuxMax,

        [XmlEnum("TcAuxPto")]
        TcAuxPto,

        [XmlEnum("TcAuxPtoMax")]
        TcAuxPtoMax,

        // The rating of an engine in the selection: as designed, derated or upgraded.

        [XmlEnum("Basic")]
        Basic,

        [XmlEnum("Derated")]
        Derated,

        [XmlEnum("Upgraded")]
        Upgraded,
    }
}
