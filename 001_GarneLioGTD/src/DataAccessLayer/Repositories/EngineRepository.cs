using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
    /// <summary>
    /// Loads engines through the base repository and resolves them by engine type name and by
    /// specification set.
    /// </summary>
    public class EngineRepository : BaseRepository<Engine>
    {
        private readonly EngineTypeRepository engineTypeRepository = new EngineTypeRepository();
        private List<Engine> engineList;

        /// <summary>
        /// Initializes the repository with its data provider.
        /// </summary>
        public EngineRepository(DataProvider.IDataProvider dataProvider)
            : base(dataProvider)
        {
        }

        /// <summary>
        /// Initializes the repository with the <see cref="DataProvider.CrdDataProvider"/>.
        /// </summary>
        public EngineRepository()
        {
        }

        /// <summary>
        /// Loads the engines of the specified directory and links each to its engine type.
        /// </summary>
        /// <param name="engineTypeRepository"></param>
        /// <param name="xmlDirectoryPath"></param>
        public void LoadData(EngineTypeRepository engineTypeRepository, string xmlDirectoryPath)
        {
            LoadData(xmlDirectoryPath);

            foreach (var engine in GetAll())
            {
                engine.EngineType = engineTypeRepository.GetEngineType(engine.TypeId);
            }
        }

        /// <summary>
        /// Get all engines from database and return Product List Object with values
        /// </summary>   
        /// <returns></returns>
        public IEnumerable<Engine> GetAll()
        {
            // Every call fetches the engines again and keeps them in engineList, which GetEngine
            // reads.
            engineList = FetchAllDataLists();

            return engineList.Where(item => item != null);
        }

        /// <summary>
        /// Get the specific engines for engine type ID from database and return engines List
        /// </summary>   
        /// <param name="name"></param>
        /// <returns></returns>
        public List<Engine> GetEngines(string name)
        {
            var engineType = engineTypeRepository.GetEngineType(name);

            // Engines without a type are skipped. The name lookup only sees types with a cylinder
            // count from 4 to 14.
            return GetAll().Where(engine => engine.EngineType != null && engine.EngineType.Id == engineType?.Id).ToList();
        }

        /// <summary>
        /// Get the specific engine for engine type name and specification from database and return engine
        /// </summary>   
        /// <param name="name"></param>
        /// <param name="specification"></param>
        /// <returns></returns>
        public Engine GetEngine(string name, IList<EngineSpecification> specification)
        {
            var engineType =  engineTypeRepository.GetEngineType(name);

            // Fetches the engines through GetAll, as GetEngines does.
            return GetAll()?.Where(engine => engine.EngineType?.Id == engineType?.Id)?.Select(engine => new {
                Engine = engine,
                Specification = engine.GetEngineSpecificationAsArray()
            })?.Where(specificationItem => {
                var engineSpecification = specificationItem.Specification?.Length > 0
                ? specificationItem.Specification : specificationItem.Engine.GetEngineSpecificationAsArray();

                // The engine must hold every requested specification, and may hold more. Intersect
                // drops duplicates, so a request of {A, A} counts 1 against 2 and never matches. A
                // null or empty request never matches.
                return specification?.Count > 0 ? engineSpecification.Intersect(specification).Count() ==
                                  specification.Count
                : false;
            })?.Select(item => item.Engine).FirstOrDefault();
        }

        /// <summary>
        /// The raw list is not used; the result comes from GetAll.
        /// </summary>
        protected override List<Engine> ConvertObjectValues(List<Engine> rawDataObjects)
        {
            return GetAll().ToList();
        }
    }
}
