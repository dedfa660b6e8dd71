using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.Common.Extensions
{
    public static class PerformanceDataExtensions
    {
        /// <summary>
        /// Data of the same engine, mode and base mode can stand for each other.
        /// </summary>
        public static bool IsCompatibleWith(this PerformanceData performanceData, PerformanceData other)
        {
            return performanceData.EngineName == other.EngineName && performanceData.Mode == other.Mode && performanceData.ModeBase == other.ModeBase;
        }
    }
}
