/*
 * Describes one engine type by its names, preliminary flag, status and order number, together with
 * its cylinders, rating field, type specification, cooling systems, lubricating oil fields and
 * governor types. It is a passive container laid out for XmlSerializer: simple values become
 * attributes of the EngineType element and each list becomes a named wrapper element with one
 * child per item. No member derives or checks a value, and every string, list and object member
 * starts null.
 */
using System;
using System.Collections.Generic;
using GarneLio.GTD.Common.Enums;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [XmlRoot("EngineType")]
    public class EngineType 
    {
        private int _id;
        private string _name;
        private string _nameShow;
        /// <summary>
        /// An absent Preliminary attribute leaves this false, the same as the field's default.
        /// </summary>
        private bool _iniPriliminary = false;
        private ProductStatus _status;
        private int _orderNum;
        private List<Cylinder> _cylinders;
        private RatingField _ratingField;
        private TypeSpecification _typeSpecification;
        private List<CoolingSystem> _coolingSystems;
        private List<LubricatingOilField> _lubOilFields;
        private List<GovernorType> _governorTypes;

        [XmlAttribute("Id")]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [XmlAttribute("Name")]
        public string Name
        {
            get => _name;
            set => _name = value;
        }

        [XmlAttribute("NameShow")]
        public string NameShow
        {
            get => _nameShow;
            set => _nameShow = value;
        }

        [XmlAttribute("Preliminary")]
        public bool Preliminary
        {
            get => _iniPriliminary;
            set => _iniPriliminary = value;
        }

        [XmlAttribute("Status")]
        public ProductStatus ProductStatus
        {
            get => _status;
            set => _status = value;
        }
         
        [XmlAttribute("OrderNum")]
        public int OrderNum
        {
            get => _orderNum;
            set => _orderNum = value;
        }

        /// <summary>
        /// The Cylinders wrapper holds one Cylinder element per list entry; an absent wrapper
        /// leaves the list null.
        /// </summary>
        [XmlArray("Cylinders")]
        [XmlArrayItem("Cylinder")]
        public List<Cylinder> Cylinders
        {
            get => _cylinders;
            set => _cylinders = value;
        }

        /// <summary>
        /// XmlArray on this property makes the serializer treat RatingField as a collection,
        /// writing each of its items as a Point element inside a RatingField wrapper.
        /// </summary>
        [XmlArray(ElementName = "RatingField")]
        [XmlArrayItem(ElementName = "Point")]
        public RatingField RatingField
        {
            get => _ratingField;
            set => _ratingField = value;
        }

        /// <summary>
        /// The element name EngineTypeSpecification differs from the property name, so XML files
        /// must use the attribute's name.
        /// </summary>
        [XmlElement("EngineTypeSpecification")]
        public TypeSpecification TypeSpecification
        {
            get => _typeSpecification;
            set => _typeSpecification = value;
        }
         
        /// <summary>
        /// CoolingSystems, LubricatingOilFields and GovernorTypes follow the same wrapper-and-item
        /// pattern.
        /// </summary>
        [XmlArray(ElementName = "CoolingSystems")]
        [XmlArrayItem(ElementName = "CoolingSystem")]
        public List<CoolingSystem> CoolingSystems
        {
            get => _coolingSystems;
            set => _coolingSystems = value;
        }

        [XmlArray(ElementName = "LubricatingOilFields")]
        [XmlArrayItem(ElementName = "LubricatingOilField")]
        public List<LubricatingOilField> LubricatingOilFields
        {
            get => _lubOilFields;
            set => _lubOilFields = value;
        }

        [XmlArray(ElementName = "GovernorTypes")]
        [XmlArrayItem(ElementName = "GovernorType")]
        public List<GovernorType> GovernorTypes
        {
            get => _governorTypes;
            set => _governorTypes = value;
        }

        public EngineType()
        {
        }
    }
}
