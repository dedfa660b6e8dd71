using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// Defines the different performance types.
    /// </summary>
    [Serializable]
    public enum PerformanceType
    {
        /// <summary>Brake specific fuel consumption.</summary>
        [XmlEnum("Bsfc")]
        Bsfc,

        /// <summary>Brake specific fuel consumption pilot.</summary>
        [XmlEnum("Bsfcp")]
        Bsfcp,

        /// <summary>Brake specific pilot consumption.</summary>
        [XmlEnum("Bspc")]
        Bspc,

        /// <summary>Brake specific air consumption.</summary>
        [XmlEnum("Bsac")]
        Bsac,

        /// <summary>Brake specific air consumption.</summary>
        [XmlEnum("Paac")]
        Paac,

        /// <summary>TurboCharger exhaust gas temperature before turbine.</summary>
        [XmlEnum("Tebt")]
        Tebt,

        /// <summary>TurboCharger exhaust gas pressure before turbine.</summary>
        [XmlEnum("Pebt")]
        Pebt,

        /// <summary>Turbocharger exhaust gas temperature after turbine.</summary>
        [XmlEnum("Teat")]
        Teat,

        /// <summary>Urea consumption.</summary>
        [XmlEnum("Urea")]
        Urea,

        /// <summary>Byp consumption.</summary>
        [XmlEnum("Byp")]
        Byp,

        /// <summary>XEGR consumption.</summary>
        [XmlEnum("Xegr")]
        Xegr,
        
        /// <summary>Load percentage.</summary>
        [XmlEnum("LoadPercentage")]
        LoadPercentage,

        /// <summary>Cooling jacket temperature.</summary>
        [XmlEnum("Qjac")]
        Qjac,

        /// <summary>Piston skirt cooling temperature.</summary>
        [XmlEnum("Qpst")]
        Qpst,

        /// <summary>Lube oil temperature.</summary>
        [XmlEnum("Qlub")]
        Qlub,

        /// <summary>Mechanical performance data.</summary>
        Mechanical,

        /// <summary>Reference performance data.</summary>
        Reference,
    }
}
