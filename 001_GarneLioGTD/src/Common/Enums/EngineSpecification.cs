using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// Defines the different engines specifications.
    /// </summary>
    [Serializable]
    public enum EngineSpecification
    {
        /// <summary>Missing specification.</summary>
        [XmlEnum("MissingSpecification")]
        MissingSpecification,

        /// <summary>Delta.</summary>
        [XmlEnum("Delta")]
        Delta,

        /// <summary>Low load optimisation.</summary>
        [XmlEnum("LowLoad")]
        LowLoad,

        /// <summary>T Cooler.</summary>
        [XmlEnum("Standard")]
        Standard,

        /// <summary>Delta Bypass.</summary>
        [XmlEnum("DeltaBypass")]
        DeltaBypass,

        /// <summary>Low Turbine Inlet Temp.</summary>
        [XmlEnum("LowTv")]
        LowTv,

        /// <summary>Specified Catalytic Reduction Intermediate Pipe.</summary>
        [XmlEnum("Iscr")]
        Iscr,

        /// <summary>Specified Catalytic Reduction on HP.</summary>
        [XmlEnum("ScrHp")]
        ScrHp,

        /// <summary>Specified Catalytic Reduction on LP.</summary>
        [XmlEnum("ScrLp")]
        ScrLp,

        /// <summary>Waste Heat Recovery.</summary>
        [XmlEnum("WasteHeatRecovery")]
        WasteHeatRecovery,

        /// <summary>Controllable Pitch Propeller.</summary>
        [XmlEnum("Cpp")]
        Cpp,

        /// <summary>Specified on Astc. </summary>
        [XmlEnum("Astc")]
        Astc,

        /// <summary>Specified on Ice. </summary>
        [XmlEnum("IcerOe")]
        IcerOe,

        /// <summary>
        /// Icer is distinct from IcerOe above. Each has its own XmlEnum text, and XmlSerializer
        /// matches that text exactly, so swapping or renaming either string changes which member
        /// the XML maps to. Inserting members before this one shifts the integer values of this and
        /// all later members, while the XML text stays the same.
        /// </summary>
        [XmlEnum("Icer")]
        Icer,

        /// <summary>
        /// After-end turbocharging.
        /// </summary>
        [XmlEnum("TurboChargerAfterEnd")]
        TurboChargerAfterEnd,

        /// <summary>
        /// For steam production, no SCR.
        /// </summary>
        [XmlEnum("SteamProductionControl")]
        SteamProductionControl,

        /// <summary>
        /// Value controlled turbocharging.
        /// </summary>
        [XmlEnum("Vcr")]
        Vcr,

        /// <summary>
        /// Engine according to Tier 2.
        /// </summary>
        [XmlEnum("Tier2")]
        Tier2,

        /// <summary>
        /// Engine according to Tier 3.
        /// </summary>
        [XmlEnum("Tier3")]
        Tier3,

        /// <summary>
        /// Engine with a scrubber system.
        /// </summary>
        [XmlEnum("Scrubber")]
        Scrubber,

        /// <summary>Tuning: NSR.</summary>
        [XmlEnum("NSR")]
        NSR,

        /// <summary>Tuning: turbocharger cut-out.</summary>
        [XmlEnum("TC_Cutout")]
        TC_Cutout,

        /// <summary>Tuning: ED restricted.</summary>
        [XmlEnum("EdRestricted")]
        EdRestricted,

        /// <summary>Tuning: derated by 15 %.</summary>
        [XmlEnum("Derate")]
        Derate,

        /// <summary>Tuning: category 1.</summary>
        [XmlEnum("Cat")]
        Cat,

        /// <summary>Tuning: MCR restricted by 10 %.</summary>
        [XmlEnum("MCRrestricted")]
        MCRrestricted,

        /// <summary>Tuning: eco speed, 10 % lower.</summary>
        [XmlEnum("ECOspeed")]
        ECOspeed,

        /// <summary>Tuning: less than 30 % LNG pilot fuel.</summary>
        [XmlEnum("LessThan30LNGPilotFuel")]
        LessThan30LNGPilotFuel,

        /// <summary>Option: eco mode.</summary>
        [XmlEnum("EcoMode")]
        EcoMode,

        /// <summary>Option: variable injection tuning.</summary>
        [XmlEnum("VariableInjectionTuning")]
        VariableInjectionTuning,

        /// <summary>Engine according to Tier 2, low sulphur.</summary>
        [XmlEnum("IMO2LowSulphur")]
        IMO2LowSulphur,

        /// <summary>Engine according to Tier 2, not restricted.</summary>
        [XmlEnum("IMO2NonRestricted")]
        IMO2NonRestricted,
    }
}
