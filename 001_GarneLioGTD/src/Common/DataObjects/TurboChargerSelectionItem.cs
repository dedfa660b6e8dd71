/*
 * Holds one turbocharger choice: an id, a count and a HideIf string, each stored as an XML
 * attribute.
 */
using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [XmlRoot("TurboCharger")]
    public class TurboChargerSelectionItem
    {
        private int turboChargerId;

        private int numberOfTc;

        private string hideIf;

        [XmlAttribute("TurboChargerId")]
        public int TurboChargerId
        {
            get
            {
                return this.turboChargerId;
            }

            set
            {
                this.turboChargerId = value;
            }
        }

        [XmlAttribute("NumberOfTc")]
        public int NumberOfTc
        {
            get
            {
                return this.numberOfTc;
            }

            set
            {
                this.numberOfTc = value;
            }
        }

        /// <summary>
        /// Stored as text without interpretation here. When the value is null, XmlSerializer omits
        /// the attribute on write.
        /// </summary>
        [XmlAttribute("HideIf")]
        public string HideIf
        {
            get
            {
                return this.hideIf;
            }

            set
            {
                this.hideIf = value;
            }
        }
    }
}
