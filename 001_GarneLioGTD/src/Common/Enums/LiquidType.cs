using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// Defines the different liquid types.
    /// </summary>
    [Serializable]
    public enum LiquidType
    {
        /// <summary>Liquid type Water.</summary>
        [XmlEnum("Water")]
        Water,

        /// <summary>Liquid type lubricating oil.</summary>
        [XmlEnum("LubOil")]
        LubOil,

        /// <summary>Liquid type fuel oil.</summary>
        [XmlEnum("FuelOil")]
        FuelOil,

        /// <summary>Liquid type air.</summary>
        [XmlEnum("Air")]
        Air,

        /// <summary>Liquid type ambient.</summary>
        [XmlEnum("Ambient")]
        Ambient
    }
}
