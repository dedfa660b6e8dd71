/*
 * Kinds of gas, which XML serialization writes under the XmlEnum names; None, value 0, is the
 * default of unset fields.
 */
using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.Enums
{
    [Serializable]
    public enum GasType
    {
        [XmlEnum("None")]
        None,

        [XmlEnum("ScavengeAir")]
        ScavengeAir,

        [XmlEnum("ExhaustGas")]
        ExhaustGas,

        [XmlEnum("SaturatedSteam")]
        SaturatedSteam,

        [XmlEnum("OverheatedSteam")]
        OverheatedSteam,

        [XmlEnum("WetSteam")]
        WetSteam
    }
}
