using System;
using System.Collections;
using System.Collections.Generic;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.DataAccessLayer.DataObjects
{
    /// <summary>
    /// Holds the raw data objects read from the XML files, shared by all repositories of the process.
    /// </summary>
    public sealed class RawDataCacheManager
    {
        // Gets the instance.
        public static RawDataCacheManager Instance { get; } = new RawDataCacheManager();

        // Gets the raw data objects.
        public RawDataObjects RawDataObjects { get; } = new RawDataObjects();

        private RawDataCacheManager()
        {
        }
    }

    /// <summary>
    /// The raw records of each XML file, read once per file path.
    /// </summary>
    public class RawDataObjects
    {
        private readonly Dictionary<string, IList> _lists = new Dictionary<string, IList>(StringComparer.OrdinalIgnoreCase);

        // Gets the engines.
        public List<Engine> Engines => Get<Engine>();

        // Gets the engine cylinders.
        public List<EngineCylinder> EngineCylinders => Get<EngineCylinder>();

        // Gets the turbo chargers.
        public List<TurboCharger> TurboChargers => Get<TurboCharger>();

        // Gets the turbo charger fields.
        public List<TurboChargerField> TurboChargerFields => Get<TurboChargerField>();

        // Gets the records of type T from the current XML directory.
        public List<T> Get<T>()
        {
            return new DataProvider.CrdDataProvider().Load<T>();
        }

        // Gets the list cached for a file, reading the file on first use.
        public List<T> GetList<T>(string path, Func<string, List<T>> readFile)
        {
            lock (_lists)
            {
                if (!_lists.TryGetValue(path, out var list))
                {
                    list = readFile(path);
                    _lists[path] = list;
                }

                return (List<T>)list;
            }
        }
    }
}
