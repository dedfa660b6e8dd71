using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    /// <summary>
    /// One operating condition; the XmlAttribute and element names below fix its XML layout, so
    /// renaming a property changes the file format.
    /// </summary>
    public class Condition : NameProp
    {
        #region Private Members
        private ConditionType _name;
        private bool _show;
        private ValueWithUnit _tabb;
        private ValueWithUnit _erat;
        private ValueWithUnit _tcbc;
        private ValueWithUnit _bp;
        private ValueWithUnit _cwot;
        private ValueWithUnit _otbe;
        private ValueWithUnit _opbe;
        private ValueWithUnit _egbp1;
        private ValueWithUnit _egbp2;
        private ValueWithUnit _egbp3;
        private ValueWithUnit _rh;
        #endregion

        #region properties

        /// <summary>
        /// Written as an attribute holding the enum member name, so renaming a ConditionType member
        /// stops files written earlier from loading.
        /// </summary>
        [XmlAttribute]
        public ConditionType SystemName
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// A missing attribute reads back as false.
        /// </summary>
        [XmlAttribute]
        public bool Show
        {
            get { return _show; }
            set { _show = value; }
        }

        /// <summary>
        /// Each measured value becomes a child element named after its property. A null value is
        /// left out on writing and stays null when read back.
        /// </summary>
        public ValueWithUnit Tabb
        {
            get { return _tabb; }
            set { _tabb = value; }
        }

        public ValueWithUnit Erat
        {
            get { return _erat; }
            set { _erat = value; }
        }

        public ValueWithUnit Tcbc
        {
            get { return _tcbc; }
            set { _tcbc = value; }
        }

        public ValueWithUnit Bp
        {
            get { return _bp; }
            set { _bp = value; }
        }

        public ValueWithUnit Cwot
        {
            get { return _cwot; }
            set { _cwot = value; }
        }

        public ValueWithUnit Otbe
        {
            get { return _otbe; }
            set { _otbe = value; }
        }

        public ValueWithUnit Opbe
        {
            get { return _opbe; }
            set { _opbe = value; }
        }

        public ValueWithUnit Egbp1
        {
            get { return _egbp1; }
            set { _egbp1 = value; }
        }

        public ValueWithUnit Egbp2
        {
            get { return _egbp2; }
            set { _egbp2 = value; }
        }

        public ValueWithUnit Egbp3
        {
            get { return _egbp3; }
            set { _egbp3 = value; }
        }

        public ValueWithUnit Rh
        {
            get { return _rh; }
            set { _rh = value; }
        }
        #endregion
    }
}
