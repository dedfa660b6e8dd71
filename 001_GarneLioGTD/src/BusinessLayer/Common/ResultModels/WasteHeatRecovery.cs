/*
 * Holds the waste heat recovery results: a diagram plus values and lists of values, each one
 * written as a child element named after its property. The four lists are written as flat repeated
 * elements with no wrapper. Several properties have names that differ from their backing fields,
 * so the property name alone sets the XML name. Every member is a plain get/set pair with no
 * checks or computation, and any member left unset stays null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.Diagrams;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class WasteHeatRecovery
    {
        /// <summary>
        /// The diagram is stored next to the numeric values and serialized as one more child
        /// element.
        /// </summary>
        WasteHeatRecoveryDiagram diagram;

        ValueWithUnit engineOut;

        ValueWithUnit powerTurbine;
        ValueWithUnit steamTurbine;


        public WasteHeatRecoveryDiagram Diagram
        {
            get => diagram;
            set => diagram = value;
        }


        public ValueWithUnit EngineOut
        {
            get => engineOut;
            set => engineOut = value;
        }

        public ValueWithUnit PowerTurbine
        {
            get => powerTurbine;
            set => powerTurbine = value;
        }

        public ValueWithUnit SteamTurbine
        {
            get => steamTurbine;
            set => steamTurbine = value;
        }


        /// <summary>
        /// These fields back properties declared further down and work the same way as the ones
        /// above.
        /// </summary>
        ValueWithUnit tcOut;

        ValueWithUnit economiserIn;
        ValueWithUnit economiserOut;
        ValueWithUnit economiser;

        /// <summary>
        /// Each list can hold any number of entries, and every entry becomes one element with the
        /// list's name.
        /// </summary>
        List<ValueWithUnit> hpSss;
        List<ValueWithUnit> lpSss;
        List<ValueWithUnit> sss;
        List<ValueWithUnit> lps;

        ValueWithUnit feedWaterLpOut;
        ValueWithUnit feedWaterHpOut;

        ValueWithUnit feedWater;

        public ValueWithUnit TcOut
        {
            get => tcOut;
            set => tcOut = value;
        }

        public ValueWithUnit EconomiserIn
        {
            get => economiserIn;
            set => economiserIn = value;
        }

        public ValueWithUnit EconomiserOut
        {
            get => economiserOut;
            set => economiserOut = value;
        }

        public ValueWithUnit Economiser
        {
            get => economiser;
            set => economiser = value;
        }


        /// <summary>
        /// The XmlElement attribute drops the wrapper, so each entry is written as its own HpSs
        /// element directly under WasteHeatRecovery.
        /// </summary>
        [XmlElement("HpSs", type: typeof(ValueWithUnit))]
        public List<ValueWithUnit> HpSs
        {
            get => hpSss;
            set => hpSss = value;
        }


        [XmlElement("LpSs", type: typeof(ValueWithUnit))]
        public List<ValueWithUnit> LpSs
        {
            get => lpSss;
            set => lpSss = value;
        }

        [XmlElement("Ss", type: typeof(ValueWithUnit))]
        public List<ValueWithUnit> Ss
        {
            get => sss;
            set => sss = value;
        }


        [XmlElement("Lp", type: typeof(ValueWithUnit))]
        public List<ValueWithUnit> Lp
        {
            get => lps;
            set => lps = value;
        }


        /// <summary>
        /// The backing field is feedWaterLpOut, but the XML element is named FeedWaterLp after the
        /// property.
        /// </summary>
        public ValueWithUnit FeedWaterLp
        {
            get => feedWaterLpOut;
            set => feedWaterLpOut = value;
        }

        /// <summary>
        /// FeedWaterHp follows the same pattern, backed by feedWaterHpOut.
        /// </summary>
        public ValueWithUnit FeedWaterHp
        {
            get => feedWaterHpOut;
            set => feedWaterHpOut = value;
        }

        public ValueWithUnit FeedWater
        {
            get => feedWater;
            set => feedWater = value;
        }
    }
}
