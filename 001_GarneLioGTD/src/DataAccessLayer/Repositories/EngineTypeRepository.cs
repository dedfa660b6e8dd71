using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
    /// <summary>
    /// Loads engine types and looks them up by name or by database id.
    /// </summary>
    public class EngineTypeRepository : BaseRepository<EngineType>
    {
        private List<EngineType> engineTypeList;

        /// <summary>
        /// Initializes the repository with its data provider.
        /// </summary>
        public EngineTypeRepository(DataProvider.IDataProvider dataProvider)
            : base(dataProvider)
        {
        }

        /// <summary>
        /// Initializes the repository with the <see cref="DataProvider.CrdDataProvider"/>.
        /// </summary>
        public EngineTypeRepository()
        {
        }

        /// <summary>
        /// Get all Engine Types from database and return Engine Type List Object with values
        /// </summary>   
        /// <returns></returns>
        public IEnumerable<EngineType> GetAll()
        {
            try
            {
                engineTypeList = FetchAllDataLists();

                // A type is kept when at least one cylinder count lies from 4 to 14 inclusive. A
                // type offering only 3 or 16 cylinders is dropped.
                return engineTypeList.Where(item => (item.Cylinders.Any(cylinder => cylinder.Number >= 4 && cylinder.Number <= 14))).ToList();
            }
            catch
            {
                // On any exception the unfiltered list is returned. It holds whatever was last
                // assigned, or null if no fetch has succeeded yet.
                return engineTypeList;
            }
        }

        /// <summary>
        /// Get the specific engine type for engine name from database and return engine type
        /// </summary>
        /// <returns></returns>        
        public EngineType GetEngineType(string name)
        {
            var firstTest = GetAll();

            if (firstTest == null)
                return null;

            // The name is matched without regard to case against Name or NameWithoutM, and the
            // first match wins. The name must not be null.
            var secondTest = firstTest.FirstOrDefault(engineType => engineType.Name.ToLower() == name.ToLower() || engineType.NameWithoutM.ToLower() == name.ToLower());

            return secondTest;
        }

        /// <summary>
        /// Get the specific engine type for engine id from database and return engine type
        /// </summary>
        /// <returns></returns>        
        public EngineType GetEngineType(int databaseId)
        {
            // This searches the unfiltered fetch, so here a type outside the 4 to 14 cylinder
            // range can still be found.
            return FetchAllDataLists().FirstOrDefault(engineType => engineType.Id == databaseId);
        }

        protected override List<EngineType> ConvertObjectValues(List<EngineType> rawDataObjects)
        {
            return GetAll().ToList();
        }
    }
}
