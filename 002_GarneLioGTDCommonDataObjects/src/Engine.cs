/*
 * Holds one engine's ids, specification lists, dimensioning mode, mode items, remainders, status
 * flags, turbocharging data and air losses factor as a mutable record shaped for XmlSerializer.
 * The serializer creates it through the empty public constructor and then fills each public
 * property from the XML attribute or element named on it, so those names, not the C# names, define
 * the stored format. Nothing here validates or links the values.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// [Serializable] serves runtime serializers that store private field names, so renaming a
    /// field such as _computataionDataId can break that data even though XmlSerializer only sees
    /// the public properties.
    /// </summary>
    [System.Serializable]
    [XmlRoot("Engine")]
    public class Engine 
    {
        private int _id;
        private int _idTc;
        private int _typeId;
        private int _computataionDataId;
        private int _computationDataIdTc;

        [XmlAttribute("Id")]
        public int Id
        {
            get => _id;
            set => _id = value;
        }

        [XmlAttribute("IdTc")]
        public int IdTc
        {
            get => _idTc;
            set => _idTc = value;
        }

        /// <summary>
        /// The property is stored under the attribute name EngineTypeId, so renaming the property
        /// is harmless to saved XML while changing the string is not.
        /// </summary>
        [XmlAttribute("EngineTypeId")]
        public int TypeId
        {
            get => _typeId;
            set => _typeId = value;
        }

        [XmlAttribute("ComputationDataId")]
        public int ComputationDataId
        {
            get => _computataionDataId;
            set => _computataionDataId = value;
        }

        [XmlAttribute("ComputationDataIdTc")]
        public int ComputationDataIdTc
        {
            get => _computationDataIdTc;
            set => _computationDataIdTc = value;
        }

        /// <summary>
        /// None of these reference fields has an initializer, so a document without a
        /// Specifications or EngineModeItems element leaves the matching property null and readers
        /// must allow for that.
        /// </summary>
        private List<EngineSpecification> _specification;
        private ObservableCollection<EngineSpecification> _specificationUnrestricted;
        private EngineMode _engineMode;
        private List<EngineModeItem> _modeItems;
        private List<Remainder> _remainders;
        private ProductStatus _productStatus;
        private bool _preliminaray ;
        private TurboChargingData _turboChargingData;
        private double _airLossesFactor;

        [XmlArray("Specifications")]
        [XmlArrayItem("EngineSpecification")]
        public List<EngineSpecification> Specification
        {
            get => _specification;
            set => _specification = value;
        }

        /// <summary>
        /// Unlike Specification, this list raises change notifications on add and remove; both
        /// write their items as EngineSpecification elements, so only the wrapper element name
        /// tells the two apart in XML.
        /// </summary>
        [XmlArray("SpecificationsUnrestricted")]
        [XmlArrayItem("EngineSpecification")]
        public ObservableCollection<EngineSpecification> SpecificationUnrestricted
        {
            get => _specificationUnrestricted;
            set => _specificationUnrestricted = value;
        }

        /// <summary>
        /// An enum held in an attribute is written as its member name, so renaming an EngineMode
        /// member makes existing files fail to load.
        /// </summary>
        [XmlAttribute("DimensioningMode")]
        public EngineMode DimensioningMode
        {
            get => _engineMode;
            set => _engineMode = value;
        }
         
        [XmlArray("EngineModeItems")]
        [XmlArrayItem("EngineModeItem")]
        public List<EngineModeItem> ModeItems
        {
            get => _modeItems;
            set => _modeItems = value;
        }

        [System.Xml.Serialization.XmlArray("Remainders")]
        [System.Xml.Serialization.XmlArrayItem("Remainder")]
        public List<Remainder> Remainders
        {
            get { return _remainders; }
            set { _remainders = value; }
        }

        [XmlAttribute("Status")]
        public ProductStatus ProductStatus
        {
            get => _productStatus;
            set => _productStatus = value;
        }
         
        [XmlAttribute("Preliminary")]
        public bool Preliminary
        {
            get => _preliminaray;
            set => _preliminaray = value;
        }

        [XmlElement("TurboChargingData")]
        public TurboChargingData TurboChargingData
        {
            get => _turboChargingData;
            set => _turboChargingData = value;
        }

        /// <summary>
        /// A missing AirLossesFactor attribute leaves the value at 0.
        /// </summary>
        [XmlAttribute("AirLossesFactor")]
        public double AirLossesFactor
        {
            get => _airLossesFactor;
            set => _airLossesFactor = value;
        }

        public Engine() {}
    }
}
