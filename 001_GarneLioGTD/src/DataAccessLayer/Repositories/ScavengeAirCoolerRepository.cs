using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.DataAccessLayer.DataObjects;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
    /// <summary>
    /// Loads scavenge air coolers and looks them up by name or by id.
    /// </summary>
    public class ScavengeAirCoolerRepository : BaseRepository<ScavengeAirCooler>
    {
        private List<ScavengeAirCooler> scavengeAirCoolerList;

        /// <summary>
        /// Get all Scavenge Air Coolers from database and return ScavengeAirCooler List Object with values
        /// </summary>  
        /// <returns></returns>
        public IEnumerable<ScavengeAirCooler> GetAll()
        {
            // Each call fetches again and replaces scavengeAirCoolerList.
            scavengeAirCoolerList = FetchAllDataLists();

            return scavengeAirCoolerList;
        }

        /// <summary>
        /// Get the specific Scavenge Air Cooler for cooler name from database and return ScavengeAirCooler List object
        /// </summary>
        /// <param name="name"></param>    
        /// <returns></returns>
        public ScavengeAirCooler GetScavengeAirCooler(string name)
        {
            // The name comparison is exact and case-sensitive. The first cooler with that name
            // wins, and null is returned when none matches.
            return GetAll().Where(scavengeAirCooler => scavengeAirCooler.Name == name).FirstOrDefault();
        }

        /// <summary>
        /// Get the specific Scavenge Air Cooler for cooler Id from database and return ScavengeAirCooler object
        /// </summary>
        /// <param name="coolerId"></param>        
        /// <returns></returns>
        public ScavengeAirCooler GetScavengeAirCooler(int coolerId)
        {
            // The first cooler with this Id is returned, or null when none matches.
            return GetAll().FirstOrDefault(scavengeAirCooler => scavengeAirCooler.Id == coolerId);
        }

        /// <summary>
        /// Get the Scavenge Air Coolers offered for the engines of an engine type with the given cylinder count
        /// </summary>
        /// <param name="engineTypeId"></param>
        /// <param name="cylinders"></param>
        /// <returns></returns>
        public IEnumerable<ScavengeAirCooler> GetScavengingCoolersForEngineTypeAndCylinder(int engineTypeId, int cylinders)
        {
            var rawDataObjects = RawDataCacheManager.Instance.RawDataObjects;
            var engineIds = rawDataObjects.Engines.Where(item => item.TypeId == engineTypeId).Select(item => item.Id).ToList();
            var selectionIds = rawDataObjects.EngineCylinders.Where(item => engineIds.Contains(item.EngineId) && item.Cylinder == cylinders).Select(item => item.SacSelectionId).ToList();
            var coolerIds = rawDataObjects.Get<ScavengeAirCoolerSelection>().Where(item => selectionIds.Contains(item.Id) && item.ScavengeAirCoolers != null)
                .SelectMany(item => item.ScavengeAirCoolers).Select(item => item.ScavengeAirCoolerId).ToList();

            return GetAll().Where(scavengeAirCooler => coolerIds.Contains(scavengeAirCooler.Id)).ToList();
        }

        /// <summary>
        /// The raw list is ignored; the result comes from GetAll.
        /// </summary>
        protected override List<ScavengeAirCooler> ConvertObjectValues(List<ScavengeAirCooler> rawDataObjects)
        {
            return GetAll().ToList();
        }
    }
}
