/*
 * Describes one engine for XML: name, calculation number and tuning as attributes, then nested
 * options, cylinders and performance modes. The class only carries data, and its lists stay null
 * until the serializer or a caller sets them.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;
using System;

namespace GarneLio.GTD.Common.DataObjects.RawPerformanceData
{
    [XmlRoot("Engine")]
    [Serializable()]
    public class RawEnginePerformance
    {
        private string _name;
        [XmlAttribute()]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _calculationNumber;
        [XmlAttribute()]
        public string CalculationNumber
        {
            get { return _calculationNumber; }
            set { _calculationNumber = value; }
        }
        private EngineSpecification _tuning;
        [XmlAttribute()]
        public EngineSpecification Tuning
        {
            get { return _tuning; }
            set { _tuning = value; }
        }
        /// <summary>
        /// With no XmlElement attribute, this becomes an element named Options, which holds the
        /// Option children defined by RawOptions.
        /// </summary>
        private RawOptions _options;
        public RawOptions Options
        {
            get { return _options; }
            set { _options = value; }
        }
        private List<Cylinder> _cylinders;
        /// <summary>
        /// Unlike the modes, cylinders sit inside one Cylinders wrapper element, with a Cylinder
        /// child per entry.
        /// </summary>
        [XmlArray("Cylinders"), XmlArrayItem("Cylinder")]
        public List<Cylinder> Cylinders
        {
            get { return _cylinders; }
            set { _cylinders = value; }
        }
        private List<RawPerformanceMode> _modes;
        [XmlElement("Mode", typeof(RawPerformanceMode))]
        public List<RawPerformanceMode> Modes
        {
            get { return _modes; }
            set { _modes = value; }
        }
    }
}
