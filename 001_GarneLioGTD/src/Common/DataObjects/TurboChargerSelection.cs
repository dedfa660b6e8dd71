/*
 * Groups turbocharger choices under an Id. The list is written as a TurboChargers element with one
 * TurboCharger child per entry and stays null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [XmlRoot("TurboChargerSelection")]
    public class TurboChargerSelection
    {
        private int id;

        private List<TurboChargerSelectionItem> turboChargers;

        [XmlAttribute("Id")]
        public int Id
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }

        [XmlArray("TurboChargers")]
        [XmlArrayItem("TurboCharger")]
        public List<TurboChargerSelectionItem> TurboChargers
        {
            get
            {
                return this.turboChargers;
            }

            set
            {
                this.turboChargers = value;
            }
        }
    }
}
