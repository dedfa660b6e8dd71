/*
 * Reads turbochargers from the raw data cache and returns them unconverted, because both
 * ConvertObjectValues overloads hand back their input. Besides lookups by name or id, it works out
 * which turbochargers an engine type offers for a cylinder count by walking engines, engine
 * cylinders and turbocharger selections.
 */
using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.DataAccessLayer.DataObjects;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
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
            // Returns the first turbocharger with that exact, case-sensitive name, or null when
            // none matches. A null result passes through ConvertObjectValues unchanged.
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

        // Gets the turbo chargers offered for the engines of an engine type with the given cylinder count.
        public IEnumerable<TurboCharger> GetTurboChargersForEngineTypeAndCylinder(int engineTypeId, int cylinders)
        {
            var rawDataObjects = RawDataCacheManager.Instance.RawDataObjects;
            // Example: engine type 3 has engines 10 and 11, and the cylinder entry with EngineId
            // 10 and Cylinder 6 has TcSelectionId 5. If selection 5 lists turbocharger ids 20 and
            // 21, the result is turbochargers 20 and 21.
            var engineIds = rawDataObjects.Engines.Where(item => item.TypeId == engineTypeId).Select(item => item.Id).ToList();
            var selectionIds = rawDataObjects.EngineCylinders.Where(item => engineIds.Contains(item.EngineId) && item.Cylinder == cylinders).Select(item => item.TcSelectionId).ToList();
            // Selections without a TurboChargers list are skipped, so SelectMany never meets null.
            var turboChargerIds = rawDataObjects.Get<TurboChargerSelection>().Where(item => selectionIds.Contains(item.Id) && item.TurboChargers != null)
                .SelectMany(item => item.TurboChargers).Select(item => item.TurboChargerId).ToList();

            // Filtering GetAll keeps cache order and yields each turbocharger once, even if
            // several selections list it. No match gives an empty list.
            return GetAll().Where(item => turboChargerIds.Contains(item.Id)).ToList();
        }

        #endregion Public Methods

        #region Protected Methods   

        /// <summary>
        /// Raw turbochargers need no conversion, so the same list instance from RawDataObjects is
        /// returned.
        /// </summary>
        protected override List<TurboCharger> ConvertObjectValues(List<TurboCharger> rawDataObjects)
        {
            return rawDataObjects;
        }

        /// <summary>
        /// A single turbocharger is likewise returned as it is.
        /// </summary>
        private TurboCharger ConvertObjectValues(TurboCharger rawDataObject)
        {
            return rawDataObject;
        }

        #endregion Protected Methods
    }
}
