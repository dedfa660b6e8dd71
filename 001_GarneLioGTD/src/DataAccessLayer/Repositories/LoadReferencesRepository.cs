using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
    /// <summary>
    /// Looks up the load reference of a load.
    /// </summary>
    public class LoadReferencesRepository : BaseRepository<LoadReferencesRow>
    {
        /// <summary>
        /// The first row of the load's fuel, type and category; null when none matches.
        /// </summary>
        public LoadReferencesRow GetLoadReference(Load load)
        {
            return FetchAllDataLists().FirstOrDefault(row => row.DualFuel == load.DualFuel
                                                           && row.LoadType == load.LoadType
                                                           && row.LoadCategory == load.LoadCategory);
        }

        protected override List<LoadReferencesRow> ConvertObjectValues(List<LoadReferencesRow> rawDataObjects)
        {
            return rawDataObjects;
        }
    }
}
