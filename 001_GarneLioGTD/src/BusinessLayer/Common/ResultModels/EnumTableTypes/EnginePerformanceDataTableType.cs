/*
 * Names the table layouts that a calculation result can be built from, one member per variant. The
 * members have no explicit values, so they are numbered from zero in declaration order. NotDefined
 * is 0 and is the default of any unset field. Inserting a member renumbers every later one, which
 * changes any integer value that was stored or compared.
 */
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.EnumTableTypes
{
    /// <summary>
    /// TableType used during calculation result creation.
    /// </summary>
    public enum EnginePerformanceDataTableType
    { 
        /// <summary>
        /// Value 0: this is what a field holds when no layout has been assigned.
        /// </summary>
        NotDefined,
        TableEnginePerformanceDataPart1,
        TableEnginePerformanceDataPart2,
        TableEnginePerformanceDataNoSpec,
        TableEnginePerformanceDataOnlyIso,               
        TableEnginePerformanceDataMixedPart1,      
        TableEnginePerformanceDataMixedPart2,
        TableEnginePerformanceDataNoSpecMixed,
        TableEnginePerformanceDataOnlyIsoMixed,
        TableEnginePerformanceDataGasPart1,
        TableEnginePerformanceDataGasPart2,
        TableEnginePerformanceDataGasPart2FourthCond,
        TableEnginePerformanceDataDfGasUi,      
        TableEnginePerformanceDataDfDieselUi,           
        TableEnginePerformanceDataNoSpecGas,
        TableEnginePerformanceDataOnlyIsoGas,     
        TableEnginePerformanceDataGasMixedPart1,
        TableEnginePerformanceDataGasMixedPart2,
        TableEnginePerformanceDataGasMixedUi,
        TableEnginePerformanceDataNoSpecGasMixed,
        TableEnginePerformanceDataOnlyIsoMixedGas,
        TableEnginePerformanceDataDfDieselNoSpecifiedUi,
        TableEnginePerformanceDataGasMixedSingleUi
    }
}
