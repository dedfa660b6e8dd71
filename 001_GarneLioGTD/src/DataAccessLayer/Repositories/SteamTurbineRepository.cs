using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.DataAccessLayer.DataObjects;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
    /// <summary>
    /// Loads steam turbines and looks them up by id, by cylinder count or by STG name.
    /// </summary>
    public class SteamTurbineRepository : BaseRepository<SteamTurbine>
    {
        private List<SteamTurbine> steamTurbineList;
        private readonly EngineCylinderRepository engineCylinderRepository = new EngineCylinderRepository();

        /// <summary>
        /// Get all steam turbines from database and return steam turbine List Object with values
        /// </summary>
        /// <returns></returns>
        public IEnumerable<SteamTurbine> GetAll()
        {
            // The turbines are fetched again on every call, and steamTurbineList is overwritten
            // each time.
            steamTurbineList = FetchAllDataLists();

            return steamTurbineList;
        }

        /// <summary>
        /// Get the specific steam turbines for steam turbine Id from database and return steam turbine object
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>  
        public SteamTurbine GetSteamTurbine(int id)
        {
            // Returns the first turbine whose Id matches, or null when there is none.
            return GetAll().FirstOrDefault(steamTurbine => steamTurbine.Id == id);
        }

        /// <summary>
        /// Get the specific steam turbines for engine name, specification and cylinder number from database and return steam turbine List object
        /// </summary>
        /// <param name="engineName"></param>
        /// <param name="engineSpecifications"></param>
        /// <param name="cylinderNumber"></param>
        /// <returns></returns>
        public List<SteamTurbine> GetSteamTurbines(string engineName,
                                                   List<EngineSpecification> engineSpecifications,
                                                   int cylinderNumber)
        {
            return GetAll().Where(item => item.Cylinder.Split(',').Contains(cylinderNumber.ToString())).ToList();
        }

        /// <summary>
        /// Does not use the raw list; the result is rebuilt through GetAll.
        /// </summary>
        protected override List<SteamTurbine> ConvertObjectValues(List<SteamTurbine> rawDataObjects)
        {
            return GetAll().ToList();
        }

        /// <summary>
        /// Compares STGName exactly and takes the first turbine found. wasteHeatRecoverySystem must
        /// not be null.
        /// </summary>
        private SteamTurbine SetSteamTurbineBodyConstructions(WasteHeatRecoverySystem wasteHeatRecoverySystem)
        {
            return GetAll().FirstOrDefault(steamTurbine => steamTurbine.STGName == wasteHeatRecoverySystem.STGName);
        }
    }
}
