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

        [XmlAttribute("FuelType")]
        public FuelType FuelType { get; set; }

        /// <summary>
        /// A mode that is not enabled is offered to no output.
        /// </summary>
        [XmlAttribute("IsEnabled")]
        [System.ComponentModel.DefaultValue(true)]
        public bool IsEnabled { get; set; } = true;

        /// <summary>
        /// Model type, arrangement and performance type select the performance grids of the mode.
        /// </summary>
        [XmlAttribute("ModelType")]
        public ModelType ModelType { get; set; }

        [XmlAttribute("EngineArrangement")]
        public EngineArrangement EngineArrangement { get; set; }

        [XmlAttribute("PerformanceType")]
        public PerformanceType PerformanceType { get; set; }

        /// <summary>
        /// Load type and category of the mode's reference load (see LoadReferencesRow).
        /// </summary>
        [XmlAttribute("LoadType")]
        public LoadType LoadType { get; set; }

        [XmlAttribute("LoadCategory")]
        public LoadCategory LoadCategory { get; set; }

        /// <summary>
        /// The mode, under the name the computation uses.
        /// </summary>
        [XmlIgnore]
        public EngineMode EngineMode
        {
            get { return this.Name; }
            set { this.Name = value; }
        }

        public EngineModeItem()
        {
        }

        public EngineModeItem(EngineMode engineMode, FuelType fuelType)
        {
            this.name = engineMode;
            this.FuelType = fuelType;
        }

        /// <summary>
        /// Items of the same mode and fuel are equal, so an item serves as dictionary key.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is EngineModeItem item && item.Name == this.Name && item.FuelType == this.FuelType;
        }

        public override int GetHashCode()
        {
            return ((int)this.Name * 397) ^ (int)this.FuelType;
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

        /// <summary>
        /// The cylinder numbers the mode's parameters are set for; null when the element is absent.
        /// </summary>
        [XmlArray("OptimizedParameters")]
        [XmlArrayItem("OptimizedParameter")]
        public System.Collections.Generic.List<OptimizedParameter> OptimizedParameters { get; set; }
    }
}
