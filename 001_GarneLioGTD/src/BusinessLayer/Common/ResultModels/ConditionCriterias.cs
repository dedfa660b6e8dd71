/*
 * Holds one TextWithDisclaimer for each of Condition's value names, so each value has a text of
 * the same name. Opbe has no entry here, and neither do SystemName, Show or Revision. Nothing in
 * this class fills the properties; each stays null until it is set or deserialized. With no XML
 * attributes, XmlSerializer writes every property as a child element named after it.
 */
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class ConditionCriterias
    {
        #region Private Members
        private TextWithDisclaimer _tabb;
        private TextWithDisclaimer _erat;
        private TextWithDisclaimer _tcbc;
        private TextWithDisclaimer _bp;
        private TextWithDisclaimer _cwot;
        private TextWithDisclaimer _otbe;
        /// <summary>
        /// The Opbe text would sit between Otbe and Egbp1, as it does in Condition; here Otbe is
        /// followed directly by Egbp1.
        /// </summary>
        private TextWithDisclaimer _egbp1;
        private TextWithDisclaimer _egbp2;
        private TextWithDisclaimer _egbp3;
        private TextWithDisclaimer _rh;
        #endregion

        #region properties
        public TextWithDisclaimer Tabb
        {
            get { return _tabb; }
            set { _tabb = value; }
        }

        public TextWithDisclaimer Erat
        {
            get { return _erat; }
            set { _erat = value; }
        }

        public TextWithDisclaimer Tcbc
        {
            get { return _tcbc; }
            set { _tcbc = value; }
        }

        public TextWithDisclaimer Bp
        {
            get { return _bp; }
            set { _bp = value; }
        }

        public TextWithDisclaimer Cwot
        {
            get { return _cwot; }
            set { _cwot = value; }
        }

        public TextWithDisclaimer Otbe
        {
            get { return _otbe; }
            set { _otbe = value; }
        }

        public TextWithDisclaimer Egbp1
        {
            get { return _egbp1; }
            set { _egbp1 = value; }
        }

        public TextWithDisclaimer Egbp2
        {
            get { return _egbp2; }
            set { _egbp2 = value; }
        }

        public TextWithDisclaimer Egbp3
        {
            get { return _egbp3; }
            set { _egbp3 = value; }
        }

        public TextWithDisclaimer Rh
        {
            get { return _rh; }
            set { _rh = value; }
        }


        #endregion
    }
}
