/*
 * Records which table layouts apply: two engine performance data table types and one exhaust gas
 * table type, each taken from EnumTableTypes.
 */
namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class TableTypes
    {
        private EnumTableTypes.EnginePerformanceDataTableType enginePerformanceDataTableType1;
        private EnumTableTypes.EnginePerformanceDataTableType enginePerformanceDataTableType2;
        private EnumTableTypes.ExhaustGasTableType exhaustGasTableType;
        //---Properties
        public EnumTableTypes.EnginePerformanceDataTableType EnginePerformanceDataTableType1 { get; set; }
        /// <summary>
        /// Enum properties are never null; when unset they hold the enum's zero value.
        /// </summary>
        public EnumTableTypes.EnginePerformanceDataTableType EnginePerformanceDataTableType2 { get; set; }
        public EnumTableTypes.ExhaustGasTableType ExhaustGasTableType { get; set; }

    }
}
