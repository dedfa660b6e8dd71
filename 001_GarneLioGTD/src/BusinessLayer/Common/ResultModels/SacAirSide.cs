/*
 * Extends NameProp with seven settable TextWithDisclaimer properties, MassFlowAin through
 * MassFlowWettingSystem, whose names match seven ValueWithUnit properties of SacLayoutCriteria.
 */
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class SacAirSide : NameProp
    {
        public TextWithDisclaimer MassFlowAin { get; set; }
        public TextWithDisclaimer PressAout { get; set; }
        public TextWithDisclaimer TempAin { get; set; }
        public TextWithDisclaimer TempAout { get; set; }
        public TextWithDisclaimer PressDropMaxA { get; set; }
        public TextWithDisclaimer MassFlowCond { get; set; }
        public TextWithDisclaimer MassFlowWettingSystem { get; set; }
    }
}
