/*
 * Returns the restricted areas that apply to an engine chosen by type name and specification list,
 * by matching the areas' specification IDs against the engine's specification array.
 */
using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
    public class RestrictedAreaRepository : BaseRepository<RestrictedArea>
    {
        /// <summary>
        /// Holds the list from the latest GetAll call; each call replaces it.
        /// </summary>
        private List<RestrictedArea> restrictedAreaList;
        private readonly EngineRepository engineRepository = new EngineRepository();

        /// <summary>
        /// Method to return all restrictedArea values
        /// </summary>
        /// <returns></returns>
        public IEnumerable<RestrictedArea> GetAll()
        {
            restrictedAreaList = FetchAllDataLists();

            return restrictedAreaList;
        }

        /// <summary>
        /// Method to return the specific restrictedArea value
        /// </summary>   
        /// <param name="engineName"></param>
        /// <param name="engineSpecifications"></param>
        /// <returns></returns>
        public List<RestrictedArea> GetRestrictedAreas(string engineName, List<EngineSpecification> engineSpecifications)
        {
            var engine = engineRepository.GetEngine(engineName, engineSpecifications);
            // An area is kept when any of its EngineSpecificationIDs occurs in the engine's array;
            // for example, IDs {3, 7} against {7, 9} match through 7. The engine must resolve,
            // because its array is read without a null check.
            return GetAll().Where(restrictedArea => restrictedArea.EngineSpecificationIDs.Intersect(engine.GetEngineSpecificationAsArray()).Any()).ToList();
        }

        protected override List<RestrictedArea> ConvertObjectValues(List<RestrictedArea> rawDataObjects)
        {
            return GetAll().ToList();
        }
    }
}
