/*
 * Plain data classes that XmlSerializer maps to and from XML layout criteria for two layout kinds.
 * CecLayout pairs a criteria group with a CecLayoutCriteriaCollection, whose list holds
 * CecLayoutCriteria rows, and SacLayout has the same shape with its own types. The classes hold no
 * logic and no shared state, and their values come only through property setters.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    /// <summary>
    /// Class to store criteria for layout engine
    /// </summary>
    public class CecLayoutCriteria
    {
        /// <summary>
        /// Serialized as an XML attribute on the Criteria element rather than as a child element,
        /// as are the other attribute-marked properties below.
        /// </summary>
        [XmlAttribute()]
        public string Type { get; set; }

        [XmlAttribute()]
        public string Info { get; set; }

        [XmlAttribute()]
        public string Rating { get; set; }

        [XmlAttribute()]
        public string Condition { get; set; }

        [XmlAttribute()]
        public string Mode { get; set; }

        /// <summary>
        /// Starts true, so a Criteria element without a Show attribute deserializes as shown, and
        /// only an explicit false hides it.
        /// </summary>
        [XmlAttribute()]
        public bool Show { get; set; } = true;

        /// <summary>
        /// Having no attribute marker, this and each ValueWithUnit property below is written as a
        /// child element named after the property.
        /// </summary>
        public ValueWithUnit TemperatureAir { get; set; }

        public ValueWithUnit MassFlowAir { get; set; }

        public ValueWithUnit PressureAir { get; set; }

        public ValueWithUnit RelHumidityAir { get; set; }

        public ValueWithUnit TemperatureEg { get; set; }

        public ValueWithUnit MassFlowEg { get; set; }

        public ValueWithUnit PressureEg { get; set; }

        public ValueWithUnit RelHumidityEg { get; set; }

        public ValueWithUnit TemperatureMix { get; set; }

        public ValueWithUnit MassFlowMix { get; set; }

        public ValueWithUnit PressureMix { get; set; }

        public ValueWithUnit RelHumidityMix { get; set; }

        public ValueWithUnit TempEgIn { get; set; }

        public ValueWithUnit MassFlowRelVaporEgIn { get; set; }

        public ValueWithUnit MassFlowTotalEgIn { get; set; }

        public ValueWithUnit PressDropNomEg { get; set; }

        public ValueWithUnit TempWaterIn { get; set; }

        public ValueWithUnit TempWaterOut { get; set; }

        public ValueWithUnit PressInletNozzle { get; set; }

        public ValueWithUnit MassFlowWaterIn { get; set; }

        public ValueWithUnit MassFlowWaterBalance { get; set; }

        public ValueWithUnit MassFlowWaterCwr { get; set; }

        public ValueWithUnit MassFlowWaterOut { get; set; }

        public ValueWithUnit HeatExchanged { get; set; }

        public ValueWithUnit TempSeawaterIn { get; set; }

        public ValueWithUnit TempSeawaterOut { get; set; }

        public ValueWithUnit VolumeFlowSeawaterIn { get; set; }

        public ValueWithUnit VolumeFlowCircWaterIn { get; set; }
    }

    public class CecLayoutCriteriaCollection
    {
        /// <summary>
        /// Placing XmlElement on the list makes each item a repeated Criteria element directly
        /// inside this one, with no wrapping element for the list.
        /// </summary>
        [XmlElement(ElementName = "Criteria", Type = typeof(CecLayoutCriteria))]
        public List<CecLayoutCriteria> CecLayoutCriteria { get; set; }
    }

    public class CecLayout
    {
        public CecLayoutCriterias CecLayoutCriterias { get; set; }

        public CecLayoutCriteriaCollection CecLayoutCriteriaCollection { get; set; }
    }

    /// <summary>
    /// Each group below becomes a child element named after its property.
    /// </summary>
    public class SacLayoutCriterias
    {
        public SacGeneral SacGeneral { get; set; }

        public SacAirSide SacAirSide { get; set; }

        public SacWaterSide SacWaterSide { get; set; }
    }

    public class SacLayout
    {
        public SacLayoutCriterias SacLayoutCriterias { get; set; }

        public SacLayoutCriteriaCollection SacLayoutCriteriaCollection { get; set; }
    }

    public class SacLayoutCriteriaCollection
    {
        /// <summary>
        /// Same flat, repeated Criteria layout as the Cec collection, but its items deserialize as
        /// SacLayoutCriteria.
        /// </summary>
        [XmlElement(ElementName = "Criteria", Type = typeof(SacLayoutCriteria))]
        public List<SacLayoutCriteria> SacLayoutCriteria { get; set; }
    }
}
