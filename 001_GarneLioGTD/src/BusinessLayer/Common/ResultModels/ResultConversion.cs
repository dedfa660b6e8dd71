/*
 * Defines plain data classes that XmlSerializer turns into the XML export of heat balance results.
 * A Glossary holds groups of Abbreviations, and each group holds Abbreviation entries, so the
 * glossary nests three levels deep. The other classes each group several values under one element.
 * None of the classes has logic or an explicit constructor, so the serializer uses the implicit
 * parameterless one and writes each public property. The XML attributes on a property decide
 * whether it becomes an XML attribute or a repeated child element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    /*
     * THIS FILE IS FOR THE CONVERTION OF HEAT BALANCE CAECULATIONS TO
     * THE FORM NEEDED FOR XML EXPORT WITH SERIALIZATION 
     */
    #region -- Abbreviation

    public class Abbreviation
    {
        private string _name;

        private List<string> _description;

        public string Name { get; set; }

        /// <summary>
        /// Each string is written as its own Description element directly inside Abbreviation, with
        /// no wrapping list element.
        /// </summary>
        [XmlElement("Description", typeof(string))]
        public List<string> Description { get; set; }

    }

    #endregion
    #region -- Abbreviations

    public class Abbreviations
    {
        private List<Abbreviation> _items;
        private string _characterGroup;
        private bool _left;
        /// <summary>
        /// Each entry becomes a repeated Abbreviation child with no wrapper, so a group reads as a
        /// flat run of Abbreviation elements.
        /// </summary>
        [XmlElement("Abbreviation", typeof(Abbreviation))]
        public List<Abbreviation> Items { get; set; }
        /// <summary>
        /// Written as an attribute of the Abbreviations element rather than as a child, so it must
        /// stay a simple type.
        /// </summary>
        [XmlAttribute]
        public string CharacterGroup { get; set; }
        /// <summary>
        /// XmlSerializer writes a bool attribute as lowercase true or false.
        /// </summary>
        [XmlAttribute]
        public bool Left { get; set; }

    }

    #endregion
    #region -- Glossary

    public class Glossary
    {
        private List<Abbreviations> _abbreviations;
        /// <summary>
        /// Each group becomes a repeated Abbreviations element directly under Glossary.
        /// </summary>
        [XmlElement("Abbreviations", typeof(Abbreviations))]
        public List<Abbreviations> Abbreviations { get; set; }
    }

    #endregion

    #region -- AirMassFlow

    public class AirMassFlow : TextProp
    {
        private ValueWithUnitWithText _Egms;
        private ValueWithUnitWithText _Egt;
        private ValueWithUnitWithText _Ad;
        private ValueWithUnitWithText _Ac;

        public ValueWithUnitWithText Egms { get; set; }
        public ValueWithUnitWithText Egt { get; set; }
        public ValueWithUnitWithText Ad { get; set; }
        public ValueWithUnitWithText Ac { get; set; }
    }

    #endregion
    #region -- BoosterCircuit

    public class BoosterCircuit : NameProp
    {
        private ValueWithUnitWithName _sDB_TBC_BoosterPump;
        private ValueWithUnitWithName _hfoEngHeater;
        private ValueWithUnitWithName _mixingUnit;
        private ValueWithUnitWithName _tempAfterHeater;
        public ValueWithUnitWithName BoosterPump { get; set; }
        public ValueWithUnitWithName HfoEndHeater { get; set; }
        public ValueWithUnitWithName MixingUnit { get; set; }
        public ValueWithUnitWithName TempAfterHeater { get; set; }
    }

    #endregion
    #region -- Emission

    public class Emission
    {
        private string _type;
        private EngineMode _mode;
        private string _loadString;
        private string _emissionString;
        private string _emissionAvg;
        [XmlAttribute]
        public string Type { get; set; }
        /// <summary>
        /// The enum is written as the name of its EngineMode member, not as its number.
        /// </summary>
        [XmlAttribute]
        public EngineMode Mode { get; set; }
        /// <summary>
        /// Load and emission figures are exported as ready-made strings, so whoever fills them
        /// fixes their number format, not the serializer.
        /// </summary>
        [XmlAttribute]
        public string LoadString { get; set; }
        [XmlAttribute]
        public string EmissionString { get; set; }
        [XmlAttribute]
        public string EmissionWeightedAverage { get; set; }
    }

    #endregion

    #region -- CecLayoutCriterias

    public class CecLayoutCriterias
    {
        private CecCompressorAirInlet _cecCompressorAirInlet;
        private CecCompressorEgInlet _cecCompressorEgInlet;
        private CecCompressorInlet _cecCompressorInlet;
        private CecGasSide _cecGasSide;
        private CecWaterSide _cecWaterSide;
        private PrimaryHeatExchanger _primaryHeatExchanger;

        /// <summary>
        /// Properties without an XML attribute become child elements named after the property.
        /// </summary>
        public CecCompressorAirInlet CecCompressorAirInlet { get; set; }
        public CecCompressorEgInlet CecCompressorEgInlet { get; set; }
        public CecCompressorInlet CecCompressorInlet { get; set; }
        public CecGasSide CecGasSide { get; set; }
        public CecWaterSide CecWaterSide { get; set; }
        public PrimaryHeatExchanger PrimaryHeatExchanger { get; set; }
    }

    #endregion
}
