using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.DataAccessLayer.DataObjects;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
    /// <summary>
    /// Loads power turbines and looks them up by id, by cylinder count or by PTG name.
    /// </summary>
    public class PowerTurbineRepository : BaseRepository<PowerTurbine>
    {
        private List<PowerTurbine> powerTurbineList;
        private readonly EngineCylinderRepository engineCylinderRepository = new EngineCylinderRepository();

        /// <summary>
        /// Get all power turbines from database and return power turbine List Object with values
        /// </summary> 
        /// <returns></returns>
        public IEnumerable<PowerTurbine> GetAll()
        {
            // Each call fetches afresh and overwrites powerTurbineList.
            powerTurbineList = FetchAllDataLists();

            return powerTurbineList;
        }

        /// <summary>
        /// Get the specific PWTs for power turbine Id from database and return PWTs object
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>      
        public PowerTurbine GetPowerTurbine(int id)
        {
            // The first turbine with this Id wins; null when none matches.
            return GetAll().FirstOrDefault(powerTurbine => powerTurbine.Id == id);
        }

        /// <summary>
        /// Get the specific PWT for engine name, specifications and cylinder number from database and return PWT List object
        /// </summary> 
        /// <param name="engineName"></param>
        /// <param name="engineSpecifications"></param>
        /// <param name="cylinderNumber"></param>
        /// <returns></returns>
        public List<PowerTurbine> GetPowerTurbines(string engineName,
                                                   List<EngineSpecification> engineSpecifications,
                                                   int cylinderNumber)
        {
            return GetAll().Where(item => item.Cylinder.Split(',').Contains(cylinderNumber.ToString())).ToList();
        }

        /// <summary>
        /// The raw list is ignored; the result comes from GetAll.
        /// </summary>
        protected override List<PowerTurbine> ConvertObjectValues(List<PowerTurbine> rawDataObjects)
        {
            return GetAll().ToList();
        }

        /// <summary>
        /// Matches on PTGName exactly and returns the first turbine found. wasteHeatRecoverySystem
        /// must not be null.
        /// </summary>
        private PowerTurbine SetPowerTurbineBodyConstructions(WasteHeatRecoverySystem wasteHeatRecoverySystem)
        {
            return GetAll().FirstOrDefault(powerTurbine => powerTurbine.PTGName == wasteHeatRecoverySystem.PTGName);
        }
    }
}
