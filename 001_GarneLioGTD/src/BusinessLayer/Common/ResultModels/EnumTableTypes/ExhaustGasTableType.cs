/*
 * Lists the exhaust gas table variants; members are numbered from 0, so ExhaustGas is the default.
 */
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.EnumTableTypes
{
    public enum ExhaustGasTableType
    {
        ExhaustGas,
        ExhaustGasBypass,
        ExhaustGasBypassScr,
        ExhaustGasBypassIcer,
        ExhaustGasBypassIcerScr
    }
}
