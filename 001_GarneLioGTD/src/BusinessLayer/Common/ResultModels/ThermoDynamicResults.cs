/*
 * Top-level container for thermodynamic result sections; each section is optional and becomes a
 * child element named after its property. Lists can hold several entries, while the other sections
 * appear at most once.
 */
#nullable enable
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class ThermoDynamicResults
    {
        /// <summary>
        /// RealEpd has no XmlElement attribute, so its entries are nested inside a single wrapper
        /// element named RealEpd.
        /// </summary>
        List<RealEpd>? realEpds;
        Iso25PerformanceData? iso25PerformanceData;
        /// <summary>
        /// Uses the same type as Iso25PerformanceData, and only the property name keeps the two
        /// sections apart in the XML.
        /// </summary>
        Iso25PerformanceData? iso25PerformanceDataScr;
        GeneralPerformanceData? generalPerformanceData;
        List<ReferencePerformanceData>? referencePerformanceData;
        Tolerances? tolerances;

        public List<RealEpd>? RealEpd
        {
            get => realEpds;
            set => realEpds = value;
        }

        public Iso25PerformanceData? Iso25PerformanceData
        {
            get => iso25PerformanceData;
            set => iso25PerformanceData = value;
        }

        public Iso25PerformanceData? Iso25PerformanceDataScr
        {
            get => iso25PerformanceDataScr;
            set => iso25PerformanceDataScr = value;
        }

        public GeneralPerformanceData? GeneralPerformanceData
        {
            get => generalPerformanceData;
            set => generalPerformanceData = value;
        }

        /// <summary>
        /// XmlElement writes each entry as a repeated sibling ReferencePerformanceData element with
        /// no wrapper, unlike RealEpd.
        /// </summary>
        [XmlElement("ReferencePerformanceData", type: typeof(ReferencePerformanceData))]
        public List<ReferencePerformanceData>? ReferencePerformanceData
        {
            get => referencePerformanceData;
            set => referencePerformanceData = value;
        }

        public Tolerances? Tolerances
        {
            get => tolerances;
            set => tolerances = value;
        }
    }
}
