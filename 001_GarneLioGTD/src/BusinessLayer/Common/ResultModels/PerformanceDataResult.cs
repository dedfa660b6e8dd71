using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    /// <summary>
    /// One set of engine performance results. When this is written with XmlSerializer, each public
    /// read/write property maps to an XML node named after the property, so renaming a property
    /// changes the stored format and breaks reading data saved before the rename.
    /// </summary>
    public class PerformanceDataResult
    {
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
        /// XmlAttribute makes XmlSerializer write Visible as an attribute on the result element
        /// rather than as a child element. When the data is read back, the attribute text must
        /// parse as an XML boolean, that is true, false, 1 or 0.
        /// </summary>
        [XmlAttribute]
        public bool Visible
        {
            get => true;
            set { }
        }

        public ValueWithUnitWithDisclaimer Power
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer PowerKw
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Speed
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Bmep
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Mps
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Byp
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Bsfc
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Bspc
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer BsfcP
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Bsgc
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Pexh
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer PexhRel
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Bsef
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Teat
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Teatm
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer BsecP
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer TurbFlow
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer EtaTc
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Tebb
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer PowerTurbinePower
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer SteamTurbinePower
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer RecovKwe
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Recov
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Bsac
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Tebt
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Pscav
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer SacLt
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Cylinder
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer LubOil
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Radiation
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Spp
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Taac
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Tscav
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer CompFlow
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer EngAirFlow
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer PscavRel
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer CondWater
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Teae
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Steam
        {
            get => null;
            set { }
        }

        public ValueWithUnitWithDisclaimer Urea
        {
            get => null;
            set { }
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
