/*
 * Serves turbocharger fields from the raw data cache, each linked to its engine cylinder. LoadData
 * must run first with an engine cylinder repository, because ConvertObjectValues, which every
 * getter calls, looks cylinders up through it. A lookup by engine name goes from the engine to the
 * engine cylinder and then to the fields whose EngineCylinderId matches, sorted by minimum speed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.DataAccessLayer.DataObjects;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
    public class TurboChargerFieldRepository: BaseRepository<Common.DataObjects.TurboChargerField>
    {
        #region Private Variables

        /// <summary>
        /// Set only by LoadData(EngineCylinderRepository, string). Until then, ConvertObjectValues
        /// dereferences null and throws NullReferenceException.
        /// </summary>
        private EngineCylinderRepository _engineCylinderRepository;
        private List<Common.DataObjects.TurboChargerField> _turboChargerFields;

        #endregion Private Variables

        #region Public Methods

        // Gets all.
        public IEnumerable<Common.DataObjects.TurboChargerField> GetAll()
        {
            // This is the cache's own list. ConvertObjectValues below therefore sets
            // EngineCylinder on the cached field objects themselves, and the caller gets that same
            // list back.
            var turboChargerFields = RawDataCacheManager.Instance.RawDataObjects.TurboChargerFields;

            turboChargerFields = ConvertObjectValues(turboChargerFields);

            return turboChargerFields;
        }

        // Gets the turbo charger fields.
        public List<Common.DataObjects.TurboChargerField> GetTurboChargerFields(string name, List<EngineSpecification> specification, int cylinder)
        {
            // Zugehörigen EngineId-Wert(e) für den angegebenen Name und die angegebe EngineSpecification ermitteln
            var engines = RawDataCacheManager.Instance.RawDataObjects.Engines.Where(item => { return item.Name == name && specification.Contains(item.Specification) && item.Series != Common.Constants.Constants._500MC_S50_MC_C2_5Series; });

            // Only the first matching engine is used; if several share the name and a listed
            // specification, the others are ignored.
            var engine = engines.FirstOrDefault();

            var turboCharerFields = new List<Common.DataObjects.TurboChargerField>();

            // If no engine or no engine cylinder matches, the list stays empty, so the method
            // never returns null.
            if (engine != null)
            {
                var engineCylinders = RawDataCacheManager.Instance.RawDataObjects.EngineCylinders.Where(item => { return item.EngineId == engine.Id && item.Cylinder == cylinder; });

                var engineCylinder = engineCylinders.FirstOrDefault();

                if (engineCylinder != null)
                {
                    turboCharerFields = GetTurboChargerFields(engineCylinder.Id);
                }
            }

            return turboCharerFields;
        }

        // Gets the turbo charger fields.
        public List<Common.DataObjects.TurboChargerField> GetTurboChargerFields(int engineCylinderId)
        {
            // Each match is copied into a new object, so the links set below leave the cache
            // untouched, though Points still refers to the cached field's list. The result is
            // sorted ascending by MinSpeed: fields with MinSpeed 80 and 70 come back as 70, then
            // 80.
            var turboChargerFields = RawDataCacheManager.Instance.RawDataObjects.TurboChargerFields.Where(item => item.EngineCylinderId == engineCylinderId).Select(item => new Common.DataObjects.TurboChargerField
            {
                Id = item.Id,
                NumberOfTc = item.NumberOfTc,
                NumberOfSac = item.NumberOfSac,
                TurboChargerId = item.TurboChargerId,
                TurboChargerName = item.TurboChargerName,
                TurboChargerFamily = item.TurboChargerFamily,
                TurboChargerProducer = item.TurboChargerProducer,
                ScavengeAirCoolerId = item.ScavengeAirCoolerId,
                ScavengeAirCoolerName = item.ScavengeAirCoolerName,
                Points = item.Points,
                EngineCylinderId = item.EngineCylinderId,
                MinPower = item.MinPower,
                MaxPower = item.MaxPower,
                MinSpeed = item.MinSpeed,
                MaxSpeed = item.MaxSpeed
            }).OrderBy(item => item.MinSpeed).ToList();

            turboChargerFields = ConvertObjectValues(turboChargerFields);

            return turboChargerFields;
        }

        // Loads the data of the specified directory; the engine cylinder repository links each field to its engine cylinder.
        public void LoadData(EngineCylinderRepository engineCylinderRepository, string xmlDirectoryPath)
        {
            // Stored before loading so that later calls to ConvertObjectValues can reach the
            // engine cylinders.
            _engineCylinderRepository = engineCylinderRepository;
            LoadData(xmlDirectoryPath);
            _turboChargerFields = FetchAllDataLists();
        }

        #endregion Public Methods

        #region Protected Methods

        // Converts the object values.
        protected override List<Common.DataObjects.TurboChargerField> ConvertObjectValues(List<Common.DataObjects.TurboChargerField> rawDataObjects)
        {
            var allEngineCylinders = _engineCylinderRepository.GetAll();

            foreach (var turboChargerField in rawDataObjects)
            {
                // A field whose EngineCylinderId matches no cylinder gets a new default
                // EngineCylinder instead of null: Id 0, Enabled true, lists null. Callers can
                // therefore read its properties without a null check.
                var engineCylinder = allEngineCylinders.FirstOrDefault(item => item.Id == turboChargerField.EngineCylinderId) ?? new EngineCylinder();
                turboChargerField.EngineCylinder = engineCylinder;
            }
            
            return rawDataObjects;
        }

        #endregion Protected Methods
    }
}
