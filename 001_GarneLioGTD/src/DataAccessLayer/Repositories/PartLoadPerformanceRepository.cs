/*
 * Looks up the part-load performance grids of one engine for a given fuel and operating mode. It
 * follows the same steps as the full-load lookup, but goes through
 * PartLoadPerformanceSpecification and PartLoadPerformanceFuels. The engine is resolved by type
 * name and specification list, and the first matching fuel entry and mode entry are picked. The
 * mode's grids are then passed to the base repository with Insert and read back with
 * FetchAllDataLists.
 */
using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.DataObjects.Performance;
using GarneLio.GTD.Infra.Logger;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
    public class PartLoadPerformanceRepository : BaseRepository<PartLoadPerformanceGrid>
    {
        private readonly EngineRepository engineRepository = new EngineRepository();
        private readonly PerformanceType[] performanceArray = { PerformanceType.Mechanical, PerformanceType.Reference };

        /// <summary>
        /// Get all engines from database and return Product List Object with values
        /// </summary>   
        /// <returns></returns>
        public List<PartLoadPerformanceGrid> GetPerformanceData(string engineName,
                                                                IList<EngineSpecification> engineSpecifications,
                                                                FuelType fuelType,
                                                                EngineModeItem engineModeItem)
        {
            // Yields null unless one engine of the named type holds every requested specification;
            // a null or empty list never matches.
            var engine = engineRepository.GetEngine(engineName, engineSpecifications);
            // engineModeItem must be non-null, because its properties are read before any check.
            var engineMode = engineModeItem.EngineMode;
            var modelType = engineModeItem.ModelType;
            var arrangementType = engineModeItem.EngineArrangement;
            var performanceType = engineModeItem.PerformanceType;
            LoggerHandler.SaveVirtualLog(
                $"Type = {nameof(PartLoadPerformanceRepository)}; " +
                $"engineName = {engineName}; " +
                $"fuelType = {fuelType}; " +
                $"engineMode = {engineModeItem.EngineMode}; ");

            // Null-conditionals carry a missing engine, specification, fuel or mode list through
            // as null. A mode qualifies only when its model type, arrangement, engine mode and
            // performance type all equal those of engineModeItem.
            var partLoadPerformanceModeItem = engine?.
                                              PartLoadPerformanceSpecification?.
                                              PartLoadPerformanceFuels?.Find(item => item != null && item.FuelType == fuelType)?.PartLoadPerformanceModes?.
                                              Find(item => item.ModelType == modelType
                                                        && item.EngineArrangement == arrangementType
                                                        && item.EngineMode == engineMode
                                                        && item.PerformanceType == performanceType);

            // Covers every failed step of the chain, from no engine to no matching mode.
            if (partLoadPerformanceModeItem == null)
            {
                LoggerHandler.SaveVirtualLog($"null partLoadPerformanceModeItem is returning");
                return null;
            }

            Insert(partLoadPerformanceModeItem.PartLoadPerformanceGrids);

            // The requested count equals the number of grids just inserted.
            return FetchAllDataLists(partLoadPerformanceModeItem.PartLoadPerformanceGrids.Count);
        }

        /// <summary>
        /// Returns the raw grids unchanged.
        /// </summary>
        protected override List<PartLoadPerformanceGrid> ConvertObjectValues(List<PartLoadPerformanceGrid> rawDataObjects)
        {
            return rawDataObjects;
        }
    }
}
