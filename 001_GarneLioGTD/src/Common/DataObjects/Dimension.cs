/*
 * Holds an engine's dimensions for XmlSerializer as one Dimension element: an Available flag plus
 * measurements as doubles, each stored as an attribute.
 */
using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Class describing engine dimensions.
    /// </summary>
    [Serializable]
    [XmlRoot("Dimension")]
    public class Dimension
    {
        #region Public Properties
        /// <summary>
        /// When the attribute is absent, deserialization leaves this false.
        /// </summary>
        [XmlAttribute("Available")]
        public bool Available { get; set; }

        /// <summary>
        /// Files store the attribute string, not the property name, so renaming a property is
        /// harmless, but changing a string such as dim_a stops values saved under the old string
        /// from loading. A missing attribute leaves 0.
        /// </summary>
        [XmlAttribute("dim_a")]
        public double DimA { get; set; }

        [XmlAttribute("dim_a2")]
        public double DimA2 { get; set; }

        [XmlAttribute("dim_b")]
        public double DimB { get; set; }

        [XmlAttribute("dim_c")]
        public double DimC { get; set; }

        [XmlAttribute("dim_d")]
        public double DimD { get; set; }

        [XmlAttribute("dim_e")]
        public double DimE { get; set; }

        [XmlAttribute("dim_e2")]
        public double DimE2 { get; set; }

        [XmlAttribute("dim_f")]
        public double DimF { get; set; }

        [XmlAttribute("dim_g")]
        public double DimG { get; set; }

        [XmlAttribute("dim_h")]
        public double DimH { get; set; }

        [XmlAttribute("dim_i")]
        public double DimI { get; set; }

        [XmlAttribute("dim_k")]
        public double DimK { get; set; }

        [XmlAttribute("eng_w")]
        public double EngW { get; set; }

        [XmlAttribute("eng_l")]
        public double EngL { get; set; }

        [XmlAttribute("eng_h")]
        public double EngH { get; set; }

        [XmlAttribute("mass")]
        public double Mass { get; set; }

        [XmlAttribute("weight_wo")]
        public double WeightWo { get; set; }

        [XmlAttribute("length")]
        public double Length { get; set; }

        [XmlAttribute("height_til")]
        public double HeightTil { get; set; }

        /// <summary>
        /// In XML this appears as crane_cap, not as the property name.
        /// </summary>
        [XmlAttribute("crane_cap")]
        public double CraneCapacity { get; set; }

        /// <summary>
        /// XmlSerializer writes doubles in invariant culture, so 1.5 is written as "1.5" under any
        /// locale.
        /// </summary>
        [XmlAttribute("lift_f2")]
        public double LiftF2 { get; set; }
        #endregion

    }
}
