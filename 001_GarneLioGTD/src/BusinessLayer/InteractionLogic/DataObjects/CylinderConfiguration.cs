/*
 * Groups, under one cylinder number, the turbocharger fields and selections, scavenge air cooler
 * selections, messages, waste heat recovery systems, auxiliary blower, product status and engine
 * type, as settable properties with no logic of their own.
 */
using System.Collections.Generic;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    public class CylinderConfiguration
    {
        public int CylinderNumber { get; set; }

        /// <summary>
        /// No list here has an initializer, so each stays null until a caller assigns one.
        /// </summary>
        public List<ITurboChargerField> TurboChargerFields { get; set; }

        public List<TurboChargerSelectionItem> TurboChargerSelection { get; set; }

        public List<ScavengeAirCoolerSelectionItem> ScavengeAirCoolerSelection { get; set; }

        public List<MessageField> MessageFields { get; set; }

        public List<WasteHeatRecoveryInfo> WhrSystems { get; set; }

        public AuxiliaryBlower AuxiliaryBlower { get; set; }

        public ProductStatus ProductStatus { get; set; }

        public EngineTypeItem EngineType { get; set; }
    }
}
