/*
 * Holds a fixed set of performance figures, each a ValueWithUnitWithDisclaimer, in a class shaped
 * for System.Xml.Serialization. Every figure is a private field reached through a public get/set
 * property that stores and returns the reference as given, with no checks, conversion or links
 * between figures. Callers fill whichever properties they have and leave the rest null, and the
 * class needs no particular order of calls. The Visible flag is written as an XML attribute and
 * always reads as true.
 */
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    /// <summary>
    /// The class has only the implicit public parameterless constructor, which XmlSerializer needs
    /// to create instances when reading; adding a constructor with parameters without also keeping
    /// a parameterless one would stop deserialization.
    /// </summary>
    public class PerformanceDataResult
    {
        /// <summary>
        /// Each backing field starts as null and stays null until its property is set, and
        /// XmlSerializer leaves out the element of a property whose value is null rather than
        /// writing an empty one.
        /// </summary>
        private ValueWithUnitWithDisclaimer _power;

        private ValueWithUnitWithDisclaimer _powerKw;

        private ValueWithUnitWithDisclaimer _speed;

        private ValueWithUnitWithDisclaimer _bmep;

        private ValueWithUnitWithDisclaimer _mps;

        private ValueWithUnitWithDisclaimer _byp;

        private ValueWithUnitWithDisclaimer _bsfc;

        private ValueWithUnitWithDisclaimer _bspc;

        private ValueWithUnitWithDisclaimer _bsfcP;

        private ValueWithUnitWithDisclaimer _bsgc;

        private ValueWithUnitWithDisclaimer _pexh;

        private ValueWithUnitWithDisclaimer _pexhRel;

        private ValueWithUnitWithDisclaimer _bsef;

        private ValueWithUnitWithDisclaimer _teat;

        private ValueWithUnitWithDisclaimer _teatm;

        private ValueWithUnitWithDisclaimer _bsecP;

        private ValueWithUnitWithDisclaimer _turbFlow;

        private ValueWithUnitWithDisclaimer _etaTc;

        private ValueWithUnitWithDisclaimer _tebb;

        private ValueWithUnitWithDisclaimer _powerTurbinePower;

        private ValueWithUnitWithDisclaimer _steamTurbinePower;

        private ValueWithUnitWithDisclaimer _recovKwe;

        private ValueWithUnitWithDisclaimer _recov;

        private ValueWithUnitWithDisclaimer _bsac;

        private ValueWithUnitWithDisclaimer _tebt;

        private ValueWithUnitWithDisclaimer _pscav;

        private ValueWithUnitWithDisclaimer _sacLt;

        private ValueWithUnitWithDisclaimer _cylinder;

        private ValueWithUnitWithDisclaimer _lubOil;

        private ValueWithUnitWithDisclaimer _radiation;

        private ValueWithUnitWithDisclaimer _spp;

        private ValueWithUnitWithDisclaimer _taac;

        private ValueWithUnitWithDisclaimer _tscav;

        private ValueWithUnitWithDisclaimer _compFlow;

        private ValueWithUnitWithDisclaimer _engAirFlow;

        private ValueWithUnitWithDisclaimer _pscavRel;

        private ValueWithUnitWithDisclaimer _condWater;

        private ValueWithUnitWithDisclaimer _teae;

        private ValueWithUnitWithDisclaimer _steam;

        private ValueWithUnitWithDisclaimer _urea;

        private bool _visible;

        /// <summary>
        /// XmlAttribute makes XmlSerializer write Visible as an attribute on the class's own
        /// element instead of as a child element.
        /// </summary>
        [XmlAttribute]
        public bool Visible
        {
            // The getter ignores _visible and returns true, so every serialized object carries
            // Visible="true", the lowercase form XmlSerializer uses for bool values.
            get => true;
            // The empty setter discards whatever is assigned or read from XML, so a document
            // holding Visible="false" still yields true after reading. The setter has to exist
            // because XmlSerializer only handles properties with both get and set; without it the
            // attribute would no longer be written.
            set { }
        }

        /// <summary>
        /// XmlSerializer writes and reads public properties that have both accessors, each as a
        /// child element named after the property, since no element-name attribute is given.
        /// Renaming a property therefore changes the XML and stops older documents from filling it,
        /// and removing its setter drops it from the output.
        /// </summary>
        public ValueWithUnitWithDisclaimer Power
        {
            get => _power;
            set => _power = value;
        }

        /// <summary>
        /// The setters only assign, so the values are independent: setting Power leaves PowerKw
        /// untouched, and a caller that wants both must set each one.
        /// </summary>
        public ValueWithUnitWithDisclaimer PowerKw
        {
            get => _powerKw;
            set => _powerKw = value;
        }

        public ValueWithUnitWithDisclaimer Speed
        {
            get => _speed;
            set => _speed = value;
        }

        public ValueWithUnitWithDisclaimer Bmep
        {
            get => _bmep;
            set => _bmep = value;
        }

        public ValueWithUnitWithDisclaimer Mps
        {
            get => _mps;
            set => _mps = value;
        }

        public ValueWithUnitWithDisclaimer Byp
        {
            get => _byp;
            set => _byp = value;
        }

        public ValueWithUnitWithDisclaimer Bsfc
        {
            get => _bsfc;
            set => _bsfc = value;
        }

        public ValueWithUnitWithDisclaimer Bspc
        {
            get => _bspc;
            set => _bspc = value;
        }

        public ValueWithUnitWithDisclaimer BsfcP
        {
            get => _bsfcP;
            set => _bsfcP = value;
        }

        public ValueWithUnitWithDisclaimer Bsgc
        {
            get => _bsgc;
            set => _bsgc = value;
        }

        public ValueWithUnitWithDisclaimer Pexh
        {
            get => _pexh;
            set => _pexh = value;
        }

        public ValueWithUnitWithDisclaimer PexhRel
        {
            get => _pexhRel;
            set => _pexhRel = value;
        }

        public ValueWithUnitWithDisclaimer Bsef
        {
            get => _bsef;
            set => _bsef = value;
        }

        public ValueWithUnitWithDisclaimer Teat
        {
            get => _teat;
            set => _teat = value;
        }

        public ValueWithUnitWithDisclaimer Teatm
        {
            get => _teatm;
            set => _teatm = value;
        }

        public ValueWithUnitWithDisclaimer BsecP
        {
            get => _bsecP;
            set => _bsecP = value;
        }

        public ValueWithUnitWithDisclaimer TurbFlow
        {
            get => _turbFlow;
            set => _turbFlow = value;
        }

        public ValueWithUnitWithDisclaimer EtaTc
        {
            get => _etaTc;
            set => _etaTc = value;
        }

        public ValueWithUnitWithDisclaimer Tebb
        {
            get => _tebb;
            set => _tebb = value;
        }

        /// <summary>
        /// PowerTurbinePower and SteamTurbinePower are likewise stored separately, and no property
        /// here is a sum or derivation of any other.
        /// </summary>
        public ValueWithUnitWithDisclaimer PowerTurbinePower
        {
            get => _powerTurbinePower;
            set => _powerTurbinePower = value;
        }

        public ValueWithUnitWithDisclaimer SteamTurbinePower
        {
            get => _steamTurbinePower;
            set => _steamTurbinePower = value;
        }

        public ValueWithUnitWithDisclaimer RecovKwe
        {
            get => _recovKwe;
            set => _recovKwe = value;
        }

        public ValueWithUnitWithDisclaimer Recov
        {
            get => _recov;
            set => _recov = value;
        }

        public ValueWithUnitWithDisclaimer Bsac
        {
            get => _bsac;
            set => _bsac = value;
        }

        public ValueWithUnitWithDisclaimer Tebt
        {
            get => _tebt;
            set => _tebt = value;
        }

        public ValueWithUnitWithDisclaimer Pscav
        {
            get => _pscav;
            set => _pscav = value;
        }

        public ValueWithUnitWithDisclaimer SacLt
        {
            get => _sacLt;
            set => _sacLt = value;
        }

        public ValueWithUnitWithDisclaimer Cylinder
        {
            get => _cylinder;
            set => _cylinder = value;
        }

        public ValueWithUnitWithDisclaimer LubOil
        {
            get => _lubOil;
            set => _lubOil = value;
        }

        public ValueWithUnitWithDisclaimer Radiation
        {
            get => _radiation;
            set => _radiation = value;
        }

        public ValueWithUnitWithDisclaimer Spp
        {
            get => _spp;
            set => _spp = value;
        }

        public ValueWithUnitWithDisclaimer Taac
        {
            get => _taac;
            set => _taac = value;
        }

        public ValueWithUnitWithDisclaimer Tscav
        {
            get => _tscav;
            set => _tscav = value;
        }

        public ValueWithUnitWithDisclaimer CompFlow
        {
            get => _compFlow;
            set => _compFlow = value;
        }

        public ValueWithUnitWithDisclaimer EngAirFlow
        {
            get => _engAirFlow;
            set => _engAirFlow = value;
        }

        public ValueWithUnitWithDisclaimer PscavRel
        {
            get => _pscavRel;
            set => _pscavRel = value;
        }

        public ValueWithUnitWithDisclaimer CondWater
        {
            get => _condWater;
            set => _condWater = value;
        }

        public ValueWithUnitWithDisclaimer Teae
        {
            get => _teae;
            set => _teae = value;
        }

        public ValueWithUnitWithDisclaimer Steam
        {
            get => _steam;
            set => _steam = value;
        }

        /// <summary>
        /// A new figure follows the same pattern, a private field plus a public get/set property,
        /// which XmlSerializer then picks up with no further registration.
        /// </summary>
        public ValueWithUnitWithDisclaimer Urea
        {
            get => _urea;
            set => _urea = value;
        }

        public void Init4IsoPerformanceData()
        {
        }

        public void Init4GeneralPerformanceData()
        {
        }

        public void Init4RealPerformanceData()
        {
        }

        public void Init4ReferencePerformanceData()
        {
        }
    }
}
