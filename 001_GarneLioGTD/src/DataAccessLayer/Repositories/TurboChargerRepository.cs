using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.DataAccessLayer.DataObjects;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
    /// <summary>
    /// Serves turbochargers straight from the raw data cache; no conversion is applied, so callers
    /// receive the cached entries.
    /// </summary>
    public class TurboChargerRepository: BaseRepository<TurboCharger>
    {
        #region Private Variables

        private List<TurboCharger> _turboChargers;

        #endregion Private Variables

        #region Public Methods

        // Gets all.
        public IEnumerable<TurboCharger> GetAll()
        {
            var turboChargers = RawDataCacheManager.Instance.RawDataObjects.TurboChargers;

            turboChargers = ConvertObjectValues(turboChargers);

            return turboChargers;
        }

        // Gets the turbo charger.
        public TurboCharger GetTurboCharger(string name)
        {
            // Name comparison is exact and case-sensitive; with duplicates only the first is
            // returned.
            var turboChargers = RawDataCacheManager.Instance.RawDataObjects.TurboChargers.Where(item => item.Name == name);

            var turboCharger = turboChargers.FirstOrDefault();

            turboCharger = ConvertObjectValues(turboCharger);

            return turboCharger;
        }

        // Gets the turbo charger.
        public TurboCharger GetTurboCharger(int turbochargerId)
        {
            var turboChargers = RawDataCacheManager.Instance.RawDataObjects.TurboChargers.Where(item => item.Id == turbochargerId);

            var turboCharger = turboChargers.FirstOrDefault();

            turboCharger = ConvertObjectValues(turboCharger);
            
            return turboCharger;
        }

        #endregion Public Methods

        #region Protected Methods   

        /// <summary>
        /// Turbochargers need no linking or conversion, so the same list instance is returned.
        /// </summary>
        protected override List<TurboCharger> ConvertObjectValues(List<TurboCharger> rawDataObjects)
        {
            return rawDataObjects;
        }

        #endregion Protected Methods
    }
}
