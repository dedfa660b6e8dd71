/*
 * Describes one set of criteria for XML serialization: Type, Rating, Condition, Mode and Show
 * identify and toggle an entry, and twenty ValueWithUnit properties carry the figures. The first
 * thirteen share names with properties of SacGeneral and SacAirSide, while VolFlowIn through
 * FoulingCoeff have no counterpart in either.
 */
using GarneLio.GTD.Common.DataObjects;
using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class SacLayoutCriteria
    {
        /// <summary>
        /// XmlSerializer writes these five marked properties as attributes of the element, and the
        /// unmarked ValueWithUnit properties become child elements.
        /// </summary>
        [XmlAttribute()]
        public string Type { get; set; }

        [XmlAttribute()]
        public string Rating { get; set; }

        [XmlAttribute()]
        public string Condition { get; set; }
        [XmlAttribute()]
        public string Mode { get; set; }

        /// <summary>
        /// The initializer makes a missing Show attribute deserialize as true.
        /// </summary>
        [XmlAttribute()]
        public bool Show { get; set; } = true;

        public ValueWithUnit TempAmb { get; set; }
        public ValueWithUnit PressAmb { get; set; }
        public ValueWithUnit RelHumAmb { get; set; }
        public ValueWithUnit HeatTotal { get; set; }
        public ValueWithUnit HeatOfCond { get; set; }
        public ValueWithUnit SurfaceMargin { get; set; }
        public ValueWithUnit MassFlowAin { get; set; }
        public ValueWithUnit PressAout { get; set; }
        public ValueWithUnit TempAin { get; set; }
        public ValueWithUnit TempAout { get; set; }
        public ValueWithUnit PressDropMaxA { get; set; }
        public ValueWithUnit MassFlowCond { get; set; }
        public ValueWithUnit MassFlowWettingSystem { get; set; }
        public ValueWithUnit VolFlowIn { get; set; }
        public ValueWithUnit TempWin { get; set; }
        public ValueWithUnit TempWout { get; set; }
        public ValueWithUnit VelocityMin { get; set; }
        public ValueWithUnit VelocityMax { get; set; }
        public ValueWithUnit PressDropMaxW { get; set; }
        public ValueWithUnit FoulingCoeff { get; set; }
        
    }
}
