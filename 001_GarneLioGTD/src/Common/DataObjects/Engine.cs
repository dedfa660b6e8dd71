using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;
using GarneLio.GTD.Common.DataObjects.Performance;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Class describing an engine.
    /// </summary>
    [Serializable]
    [XmlRoot("Engine")]
    public class Engine
    {
        #region Public Properties

        [XmlAttribute("Id")]
        public int Id { get; set; }

        [XmlAttribute("IdTc")]
        public int IdTc { get; set; }

        /// <summary>
        /// Stored as "EngineTypeId", not under the property name. Keep that string when renaming.
        /// </summary>
        [XmlAttribute("EngineTypeId")]
        public int TypeId { get; set; }

        [XmlAttribute("ComputationDataId")]
        public int ComputationDataId { get; set; }

        [XmlAttribute("ComputationDataIdTc")]
        public int ComputationDataIdTc { get; set; }

        /// <summary>
        /// Both specification lists use the same item name and are told apart only by their wrapper
        /// element. A list whose wrapper is absent stays null after loading.
        /// </summary>
        [XmlArrayItem("EngineSpecification")]
        [XmlArray("Specifications")]
        public List<EngineSpecification> Specification { get; set; }

        [XmlArray("SpecificationsUnrestricted")]
        [XmlArrayItem("EngineSpecification")]
        public ObservableCollection<EngineSpecification> SpecificationUnrestricted { get; set; }

        /// <summary>
        /// Enums are written by member name, so renaming a member makes older files fail to load.
        /// </summary>
        [XmlAttribute("DimensioningMode")]
        public EngineMode DimensioningMode { get; set; }

        [XmlArray("EngineModeItems")]
        [XmlArrayItem("EngineModeItem")]
        public List<EngineModeItem> ModeItems { get; set; }

        [XmlArray("Remainders")]
        [XmlArrayItem("Remainder")]   
        public List<Remainder> Remainders { get; set; }

        [XmlAttribute("Status")]
        public ProductStatus ProductStatus { get; set; }

        [XmlAttribute("Preliminary")]
        public bool Preliminary { get; set; }

        [XmlElement("TurboChargingData")]
        public TurboChargingData TurboChargingData { get; set; }

        [XmlAttribute("AirLossesFactor")]
        public double AirLossesFactor { get; set; }

        /// <summary>
        /// The engine type of <see cref="TypeId"/>; linked when the engines are loaded.
        /// </summary>
        [XmlIgnore]
        public EngineType EngineType { get; set; }

        [XmlElement("FullLoadPerformance")]
        public FullLoadPerformanceSpecification FullLoadPerformanceSpecification { get; set; }

        [XmlElement("PartLoadPerformance")]
        public PartLoadPerformanceSpecification PartLoadPerformanceSpecification { get; set; }

        /// <summary>
        /// Gets the specifications as an array; empty when there are none.
        /// </summary>
        public EngineSpecification[] GetEngineSpecificationAsArray()
        {
            return Specification?.ToArray() ?? new EngineSpecification[0];
        }

        /// <summary>
        /// The lubricating oil system types the engine offers: one for the system of each
        /// lubricating oil field of its engine type; none while the engine type is not linked.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<LubricatingOilSystemType> LubricatingOilSystems =>
            (EngineType?.LubricatingOilFields ?? new List<LubricatingOilField>())
            .Where(oilField => oilField.LubricatingOilSystem != null)
            .Select(oilField => new LubricatingOilSystemType { LubricatingOilSystem = oilField.LubricatingOilSystem })
            .ToList();

        /// <summary>
        /// The lubricating oil system type selected for the engine.
        /// </summary>
        [XmlIgnore]
        public LubricatingOilSystemType SelectedLubOilType { get; private set; }

        public void SelectLubOilType(LubricatingOilSystemType lubricatingOilSystemType)
        {
            this.SelectedLubOilType = lubricatingOilSystemType;
        }

        /// <summary>
        /// The variant name; variants of one engine type differ in their last character.
        /// </summary>
        [XmlAttribute("Name")]
        public string Name { get; set; }

        /// <summary>
        /// The series of the engine: the name of its engine type.
        /// </summary>
        [XmlIgnore]
        public string Series => EngineType?.Name;

        /// <summary>
        /// The rating of the engine: Derated when its specification holds Derate, else Basic.
        /// </summary>
        [XmlIgnore]
        public EngineMode EngineMode => Specification?.Contains(EngineSpecification.Derate) == true ? EngineMode.Derated : EngineMode.Basic;

        /// <summary>
        /// The fuel type of the engine's modes (of the first mode); MissingType without modes.
        /// </summary>
        [XmlIgnore]
        public FuelType FuelType => ModeItems?.Select(modeItem => modeItem.FuelType).FirstOrDefault() ?? FuelType.MissingType;

        /// <summary>
        /// Each specification of <see cref="Specification"/> and <see cref="SpecificationUnrestricted"/>,
        /// with 1 when the engine has it in <see cref="Specification"/>, else 0.
        /// </summary>
        [XmlIgnore]
        public Dictionary<EngineSpecification, int> SpecificationItems =>
            (Specification ?? new List<EngineSpecification>()).Union(SpecificationUnrestricted ?? new ObservableCollection<EngineSpecification>())
            .ToDictionary(specification => specification, specification => Specification?.Contains(specification) == true ? 1 : 0);

        /// <summary>
        /// The rating field of the engine type once for each mode, each point with the mode and its
        /// fuel type; empty while the engine type is not linked.
        /// </summary>
        [XmlIgnore]
        public List<RatingFieldPoint> RatingFieldPoints =>
            (from modeItem in ModeItems ?? new List<EngineModeItem>()
             from point in EngineType?.RatingField ?? new RatingField()
             select new RatingFieldPoint { Name = point.Name, Number = point.Number, Speed = point.Speed, Power = point.Power, EngineMode = modeItem.Name, FuelType = modeItem.FuelType }).ToList();

        /// <summary>
        /// The mode item of the mode; null when the engine has no such mode.
        /// </summary>
        public EngineModeItem GetModeItemBySpecification(EngineMode engineMode)
        {
            return ModeItems?.FirstOrDefault(modeItem => modeItem.Name == engineMode);
        }

        /// <summary>
        /// The first rating field point of the mode item's mode; null when there is none.
        /// </summary>
        public RatingFieldPoint GetRatingPointByModeItem(EngineModeItem modeItem)
        {
            return RatingFieldPoints.FirstOrDefault(point => point.EngineMode == modeItem?.Name);
        }

        /// <summary>
        /// True when letter occurs in value (ordinal, case-sensitive).
        /// </summary>
        public bool IsLetterExistInString(string letter, string value)
        {
            return value.Contains(letter);
        }

        #endregion
    }
}
