using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Cylinder EngineTypes
    /// </summary>
    [Serializable]
    [XmlRoot("EngineType")]
    public class EngineType
    {
        #region Properties
        /// <summary>
        /// Element and attribute names in the Xml attributes are the keys in stored files. Renaming
        /// a property is harmless, but changing one of those strings leaves the value at its
        /// default when older files are read. XmlSerializer uses the implicit public parameterless
        /// constructor.
        /// </summary>
        private int _id;
        /// <summary>
        /// Gets and sets the Id of the Object
        /// </summary>
        [XmlAttribute("Id")]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;
        /// <summary>
        /// Gets and sets the Name of the Object
        /// </summary>
        [XmlAttribute("Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _name_show;
        /// <summary>
        /// Gets and sets the Name_short of the Object
        /// </summary>
        [XmlAttribute("NameShow")]
        public string NameShow
        {
            get { return _name_show; }
            set { _name_show = value; }
        }

        private bool _preliminary;
        /// <summary>
        /// Gets and sets the Prelimiary status of the Object
        /// </summary>
        [XmlAttribute("Preliminary")]
        public bool Preliminary
        {
            get { return _preliminary; }
            set { _preliminary = value; }
        }

        /// <summary>
        /// The attribute is named Status, not ProductStatus. The enum is written by member name, so
        /// renaming an enum member also breaks stored files.
        /// </summary>
        private ProductStatus _status;
        /// <summary>
        /// Gets and sets the Status of the Object
        /// </summary>
        [XmlAttribute("Status")]
        public ProductStatus ProductStatus
        {
            get { return _status; }
            set { _status= value; }
        }

        private int _orderNum;
        /// <summary>
        /// Gets and sets the OrderNum of the Engine
        /// </summary>
        [XmlAttribute("OrderNum")]
        public int OrderNum
        {
            get { return _orderNum; }
            set { _orderNum = value; }
        }

        /// <summary>
        /// No list is created here. Cylinders stays null until it is assigned or filled from a
        /// Cylinders element, so readers must handle null as well as an empty list.
        /// </summary>
        private List<Cylinder> _cylinders;
        /// <summary>
        /// Gets and sets the List of allowed Cylinders
        /// </summary>
        [XmlArray("Cylinders"), XmlArrayItem("Cylinder")]
        public List<Cylinder> Cylinders
        {
            get { return _cylinders; }
            set { _cylinders = value; }
        }

        /// <summary>
        /// Mapped with XmlArray, so the rating field is written as a RatingField element holding
        /// one Point element per entry.
        /// </summary>
        private RatingField _ratingField;
        /// <summary>
        /// Gets and sets the List of WRatingField
        /// </summary>
        [XmlArray(ElementName="RatingField"), XmlArrayItem(ElementName= "Point")]
        public RatingField RatingField
        {
            get { return _ratingField; }
            set { _ratingField = value; }
        }

        private TypeSpecification _typeSpecification;
        /// <summary>
        /// Gets and sets the Specification of the Engine Type. 
        /// </summary>
        [XmlElement("EngineTypeSpecification")]
        public TypeSpecification TypeSpecification
        {
            get { return _typeSpecification; }
            set { _typeSpecification = value; }
        }

        /// <summary>
        /// The field name is singular but holds the whole list written under CoolingSystems. Like
        /// the other lists it is null until set.
        /// </summary>
        private List<CoolingSystem> _coolingSystem;
        /// <summary>
        /// Gets and sets the List of allowed Cooling Systems
        /// </summary>
        [XmlArray(ElementName=  "CoolingSystems"), XmlArrayItem(ElementName= "CoolingSystem")]
        public List<CoolingSystem> CoolingSystems
        {
            get { return _coolingSystem; }
            set { _coolingSystem = value; }
        }

        private List<LubricatingOilField> _LubricatingOilFields;
        /// <summary>
        /// Gets and sets the List of LubricatingOilFields
        /// </summary>
        [XmlArray(ElementName= "LubricatingOilFields"), XmlArrayItem(ElementName= "LubricatingOilField")]
        public List<LubricatingOilField> LubricatingOilFields
        {
            get { return _LubricatingOilFields; }
            set { _LubricatingOilFields = value; }
        }

        private List<GovernorType> _governorTypes;
        /// <summary>
        /// Gets and sets the list of allowed Governor Types
        /// </summary>
        [XmlArray(ElementName = "GovernorTypes"), XmlArrayItem(ElementName= "GovernorType")]
        public List<GovernorType> GovernorTypes
        {
            get { return _governorTypes; }
            set { _governorTypes = value; }
        }

        /// <summary>
        /// Gets the name without its "M" marker; empty when there is no name.
        /// </summary>
        [XmlIgnore]
        public string NameWithoutM
        {
            get { return Name?.Replace("M", string.Empty) ?? string.Empty; }
        }

        /// <summary>
        /// The two designs whose power turbine power comes from the engine rating field; the
        /// second is the reduced variant of the first. They are known by name only.
        /// </summary>
        public static readonly EngineType Me_E14ge = new EngineType { Name = "GL-52LP" };
        public static readonly EngineType Me_E14ge72 = new EngineType { Name = "GL-52LP-72" };

        /// <summary>
        /// True for the designs whose power turbine power comes from the rating field.
        /// </summary>
        public bool IsLgipr()
        {
            return Name == Me_E14ge.Name || Name == Me_E14ge72.Name;
        }

        /// <summary>
        /// The design, known by name only, whose engines alone the selection checks against the
        /// speed filter.
        /// </summary>
        public static readonly EngineType RT_flex = new EngineType { Name = "GL-48X" };

        /// <summary>
        /// Engine types are the same when their names are, so a design known by name only equals
        /// the loaded engine type of that name.
        /// </summary>
        public static bool operator ==(EngineType left, EngineType right) => left is null ? right is null : !(right is null) && left.Name == right.Name;

        public static bool operator !=(EngineType left, EngineType right) => !(left == right);

        public override bool Equals(object obj) => obj is EngineType other && this == other;

        public override int GetHashCode() => Name?.GetHashCode() ?? 0;

        /// <summary>
        /// The name, as lists show the engine type.
        /// </summary>
        public override string ToString() => Name;

        /// <summary>
        /// The piston rod combinations a cylinder of this type can have; not part of the engine data.
        /// </summary>
        [XmlIgnore]
        public List<PistonRodCombination> PistonRods { get; set; } = new List<PistonRodCombination>();

        /// <summary>
        /// The bores a cylinder of this type can have; not part of the engine data.
        /// </summary>
        [XmlIgnore]
        public List<Bore> Bores { get; set; } = new List<Bore>();
        #endregion
    }
}
