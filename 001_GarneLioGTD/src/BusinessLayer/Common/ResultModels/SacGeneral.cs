/*
 * Extends NameProp with six settable TextWithDisclaimer properties, TempAmb through SurfaceMargin,
 * whose names match six ValueWithUnit properties of SacLayoutCriteria.
 */
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class SacGeneral : NameProp
    {
        public TextWithDisclaimer TempAmb { get; set; }
        public TextWithDisclaimer PressAmb { get; set; }
        public TextWithDisclaimer RelHumAmb { get; set; }
        public TextWithDisclaimer HeatOfCond { get; set; }
        public TextWithDisclaimer HeatTotal { get; set; }
        public TextWithDisclaimer SurfaceMargin { get; set; }
    }
}
