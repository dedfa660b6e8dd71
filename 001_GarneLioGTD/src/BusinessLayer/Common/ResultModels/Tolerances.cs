/*
 * Tolerances holds named tolerance groups and a Text child element. Each Tolerance group is marked
 * with an engine mode and lists its ToleranceItem entries. Groups and items are written as flat
 * repeated elements, with no wrapper element around the list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class Tolerances
    {
        List<Tolerance> tolerances;
        string text;

        /// <summary>
        /// Each group appears as a sibling Tolerance element directly under Tolerances.
        /// </summary>
        [XmlElement("Tolerance", type: typeof(Tolerance))]
        public List<Tolerance> ToleranceGroups
        {
            get => tolerances;
            set => tolerances = value;
        }


        /// <summary>
        /// Without an attribute marker, Text is written as a child element, not as an attribute.
        /// </summary>
        public string Text
        {
            get => text;
            set => text = value;
        }
    }

    public class Tolerance
    {
        string name;
        EngineMode engineMode;
        List<ToleranceItem> items;

        [XmlAttribute]
        public string Name
        {
            get => name;
            set => name = value;
        }

        /// <summary>
        /// XmlSerializer writes the enum member's name as the attribute value, so renaming an
        /// EngineMode member changes the XML.
        /// </summary>
        [XmlAttribute]
        public EngineMode EngineMode
        {
            get => engineMode;
            set => engineMode = value;
        }

        [XmlElement("Item", type: typeof(ToleranceItem))]
        public List<ToleranceItem> Items
        {
            get => items;
            set => items = value;
        }
    }
}
