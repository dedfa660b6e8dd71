/*
 * Holds the curves and point sets of an engine power-limitation result and maps them to XML for
 * XmlSerializer. The four curve lists use default serialization, while the fourteen ValueWithUnit
 * lists carry explicit element names. The class only stores data and computes nothing, and every
 * list stays null until it is assigned.
 */
using System.Collections.Generic;
using GarneLio.GTD.Common.DataObjects;
using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class EnginePowerLimitation
    {       
        /// <summary>
        /// The four BasePoint lists have no XML attributes, so XmlSerializer writes each one inside
        /// a wrapping element named after the property.
        /// </summary>
        public List<BasePoint> PropellerCurve
        {
            get;
            set;
        }
       
        public List<BasePoint> MaxEnginePower
        {
            get;
            set;
        }
       
        public List<BasePoint> MaxEngineTorque
        {
            get;
            set;
        }
        
        public List<BasePoint> OverloadLimit
        {
            get;
            set;
        }

        /// <summary>
        /// On a list, XmlElement makes XmlSerializer write each item as its own CmcrPowerRx element
        /// directly in the parent, with no wrapping element. On reading, it gathers those repeated
        /// elements back into the list.
        /// </summary>
        [XmlElement("CmcrPowerRx", typeof(ValueWithUnit))]
        public List<ValueWithUnit> CmcrPowerRx
        {
            get;
            set;
        }

        /// <summary>
        /// Nothing links a power list to the speed list of the same suffix, and their lengths and
        /// order are not checked here.
        /// </summary>
        [XmlElement("CmcrSpeedRx", typeof(ValueWithUnit))]
        public List<ValueWithUnit> CmcrSpeedRx
        {
            get;
            set;
        }

        [XmlElement("CmcrPowerR1Plus", typeof(ValueWithUnit))]
        public List<ValueWithUnit> CmcrPowerR1Plus
        {
            get;
            set;
        }

        [XmlElement("CmcrSpeedR1Plus", typeof(ValueWithUnit))]
        public List<ValueWithUnit> CmcrSpeedR1Plus
        {
            get;
            set;
        }

        [XmlElement("CmcrPowerR2Plus", typeof(ValueWithUnit))]
        public List<ValueWithUnit> CmcrPowerR2Plus
        {
            get;
            set;
        }

        [XmlElement("CmcrSpeedR2Plus", typeof(ValueWithUnit))]
        public List<ValueWithUnit> CmcrSpeedR2Plus
        {
            get;
            set;
        }

        [XmlElement("CmcrPowerR1", typeof(ValueWithUnit))]
        public List<ValueWithUnit> CmcrPowerR1
        {
            get;
            set;
        }

        [XmlElement("CmcrSpeedR1", typeof(ValueWithUnit))]
        public List<ValueWithUnit> CmcrSpeedR1
        {
            get;
            set;
        }

        [XmlElement("CmcrPowerR2", typeof(ValueWithUnit))]
        public List<ValueWithUnit> CmcrPowerR2
        {
            get;
            set;
        }

        [XmlElement("CmcrSpeedR2", typeof(ValueWithUnit))]
        public List<ValueWithUnit> CmcrSpeedR2
        {
            get;
            set;
        }

        [XmlElement("CmcrPowerR3", typeof(ValueWithUnit))]
        public List<ValueWithUnit> CmcrPowerR3
        {
            get;
            set;
        }

        [XmlElement("CmcrSpeedR3", typeof(ValueWithUnit))]
        public List<ValueWithUnit> CmcrSpeedR3
        {
            get;
            set;
        }

        /// <summary>
        /// Changing any of these element names changes the XML this class reads and writes.
        /// </summary>
        [XmlElement("CmcrPowerR4", typeof(ValueWithUnit))]
        public List<ValueWithUnit> CmcrPowerR4
        {
            get;
            set;
        }

        [XmlElement("CmcrSpeedR4", typeof(ValueWithUnit))]
        public List<ValueWithUnit> CmcrSpeedR4
        {
            get;
            set;
        }
    }
}
