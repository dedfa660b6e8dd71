using System;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Name and Base are both EngineMode values and are stored as XML attributes.
    /// </summary>
    [Serializable]
    [XmlRoot("EngineModeItem")]
    public class EngineModeItem
    {
        private EngineMode name;
        private EngineMode basee;
        private string text;

        [XmlAttribute("Name")]
        public EngineMode Name
        {
            get
            {
                return this.name;
            }

            set
            {
                this.name = value;
            }
        }

        [XmlAttribute("Base")]
        public EngineMode Base
        {
            get
            {
                return this.basee;
            }

            set
            {
                this.basee = value;
            }
        }

        /// <summary>
        /// With no XML attribute, Text is written as a child element, and a null Text is left out.
        /// </summary>
        public string Text
        {
            get
            {
                return this.text;
            }

            set
            {
                this.text = value;
            }
        }
    }
}
