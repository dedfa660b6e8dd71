/*
 * Looks up the full-load performance grids of one engine for a given fuel and operating mode.
 * GetPerformanceData resolves the engine through EngineRepository.GetEngine, then walks from the
 * engine's full-load specification down to the matching fuel entry and then to the matching mode
 * entry. It passes that mode's grids to the base repository with Insert and reads them back with
 * FetchAllDataLists. ConvertObjectValues returns its input as is, so the grids come back
 * unconverted.
 */
using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.DataObjects.Performance;
using GarneLio.GTD.Infra.Logger;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
    public class FullLoadPerformanceRepository : BaseRepository<FullLoadPerformanceGrid>
    {
        /// <summary>
        /// Each instance of this repository builds its own EngineRepository through the
        /// parameterless constructor.
        /// </summary>
        private readonly EngineRepository engineRepository = new EngineRepository();
        private readonly PerformanceType[] performanceArray = { PerformanceType.Mechanical, PerformanceType.Reference };

        /// <summary>
        /// Get all engines from database and return Product List Object with values
        /// </summary>   
        /// <returns></returns>
        public List<FullLoadPerformanceGrid> GetPerformanceData(string engineName,
                                                                IList<EngineSpecification> engineSpecifications,
                                                                FuelType fuelType,
                                                                EngineModeItem engineModeItem, bool isSpecialTcRef = false)
        {
            // GetEngine returns the first engine of the named type whose specification array holds
            // every requested specification. For example, a request for {A, B} matches an engine
            // with {A, B, C} but not one with {A, C}, and a null or empty list matches no engine.
            var engine = engineRepository.GetEngine(engineName, engineSpecifications);
            // engineModeItem is read here before any null check, so callers must pass one.
            var engineMode = engineModeItem.EngineMode;
            var modelType = engineModeItem.ModelType;
            var arrangementType = engineModeItem.EngineArrangement;
            var performanceType = engineModeItem.PerformanceType;
            LoggerHandler.SaveVirtualLog(
                $"Type = {nameof(FullLoadPerformanceRepository)}; " +
                $"engineName = {engineName}; " +
                $"fuelType = {fuelType}; " +
                $"engineMode = {engineModeItem.EngineMode}; " +
                $"isSpecialTcRef = {isSpecialTcRef}");

            // Each null-conditional step turns a missing engine, specification, fuel list or mode
            // list into null. Only the first fuel entry for fuelType is searched, and a mode must
            // agree on all four of model type, arrangement, engine mode and performance type.
            var fullLoadPerformanceModeItem = engine?.
                                              FullLoadPerformanceSpecification?.
                                              FullLoadPerformanceFuels?.Find(item => item != null && item.FuelType == fuelType)?.FullLoadPerformanceModes?.
                                              Find(item => {
                                                  return item.ModelType == modelType
                                                            && item.EngineArrangement == arrangementType
                                                            && item.EngineMode == engineMode
                                                            && item.PerformanceType == performanceType;
                                              });

            // Reached when no engine was found, any link in the chain was missing, or no mode
            // matched.
            if (fullLoadPerformanceModeItem == null)
            {
                LoggerHandler.SaveVirtualLog($"null fullLoadPerformanceModeItem is returning");
                return null;
            }

            Insert(fullLoadPerformanceModeItem.FullLoadPerformanceGrids);

            // Asks for as many items as were just inserted.
            return FetchAllDataLists(fullLoadPerformanceModeItem.FullLoadPerformanceGrids.Count);
        }

        /// <summary>
        /// Grids are kept as they are stored on the engine, with no conversion.
        /// </summary>
        protected override List<FullLoadPerformanceGrid> ConvertObjectValues(List<FullLoadPerformanceGrid> rawDataObjects)
        {
            return rawDataObjects;
        }
    }
}
