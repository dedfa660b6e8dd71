using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
    /// <summary>
    /// Looks up R1 performance data, either by engine name and specification or by database id,
    /// always together with the engine mode.
    /// </summary>
    public class R1PerformanceDataRepository : BaseRepository<PerformanceData>
    {
        private readonly EngineRepository engineRepository = new EngineRepository();

        /// <summary>
        /// Get R1 performance data for particular engine name and specification and return performance object
        /// </summary>   
        /// <param name="name"></param>
        /// <param name="specification"></param>
        /// <param name="engineModeItem"></param>
        /// <returns></returns>
        public PerformanceData GetR1PerformanceData(string name, List<EngineSpecification> specification, EngineModeItem engineModeItem)
        {
            // A null engine is allowed here. The filter then compares EngineName against null.
            var engine = engineRepository.GetEngine(name, specification);

            // Records are matched by engine type name, not by engine id. When no engine is found,
            // only records with a null EngineName can match.
            return GetAll().FirstOrDefault(performanceData => performanceData.EngineName == engine?.EngineType?.Name
                                                             && performanceData.Mode == engineModeItem.Name);
        }

        /// <summary>
        /// Get R1 performance data for particular performance id and return performance object
        /// </summary>   
        /// <param name="id"></param> 
        /// <param name="engineModeItem"></param> 
        /// <returns></returns>
        public PerformanceData GetR1PerformanceData(int id, EngineModeItem engineModeItem)
        {
            // Both the id and the engine mode must match, so the same id stored under another mode
            // gives null.
            return GetAll().FirstOrDefault(performanceData => performanceData.DatabaseId == id
                                                             && performanceData.Mode == engineModeItem.Name);
        }

        /// <summary>
        /// The raw list is ignored; data is refetched.
        /// </summary>
        protected override List<PerformanceData> ConvertObjectValues(List<PerformanceData> rawDataObjects)
        {
            return GetAll().ToList();
        }

        /// <summary>
        /// Fetches on every call and keeps no cached list.
        /// </summary>
        private IEnumerable<PerformanceData> GetAll()
        {
            return FetchAllDataLists();
        }
    }
}
