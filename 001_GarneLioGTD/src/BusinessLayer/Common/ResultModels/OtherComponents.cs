/*
 * Collects text entries for the turbocharger, scavenge air cooler, governor, auxiliary blower
 * power and turning gear capacity, alongside the text inherited from TextProp.
 */
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    /// <summary>
    /// Other components which do not fit into above categories.
    /// </summary>
    public class OtherComponents : TextProp
    {
        public TextWithTextWithDisclaimer Turbocharger { get; set; }

        /// <summary>
        /// The oil grade and manufacturer are plain strings kept apart from the Turbocharger entry
        /// and stay null unless set.
        /// </summary>
        public string TurbochargerOilGrade { get; set; }

        public string TurboManufacturer { get; set; }

        public TextWithText ScavengeAirCooler { get; set; }

        public GovernorType GovernorType { get; set; }

        public TextWithText AuxBlowerElectricPower { get; set; }

        public TextWithText TurningGearCapacity { get; set; }
    }
}
