using System;

namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// Defines the age conditions.
    /// </summary>
    [Serializable]
    public enum AgeCondition
    {
        /// <summary>No age condition.</summary>
        [System.Xml.Serialization.XmlEnum("None")]
        None,

        /// <summary>New engine condition.</summary>
        [System.Xml.Serialization.XmlEnum("New")]
        New,

        /// <summary>Seatrial condition.</summary>
        [System.Xml.Serialization.XmlEnum("Seatrial")]
        Seatrial,

        /// <summary>Average aged engine condition.</summary>
        [System.Xml.Serialization.XmlEnum("AverageAged")]
        AverageAged,

        /// <summary>Maximum aged engine condition.</summary>
        [System.Xml.Serialization.XmlEnum("MaximumAged")]
        MaximumAged
    }
}
