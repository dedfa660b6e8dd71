using System.Collections;
using System.Collections.Generic;

namespace GarneLio.GTD.DataAccessLayer.DataProvider
{
    /// <summary>
    /// Defines the generic data provider.
    /// </summary>
    public interface IDataProvider
    {
        /// <summary>
        /// Gets the data from local storage.
        /// </summary>
        /// <returns>Data found in the local storage.</returns>
        IEnumerable GetData();

        /// <summary>
        /// Gets the data from local storage.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>Data found in the local storage.</returns>
        IEnumerable GetData(string fileName);

        /// <summary>
        /// Gets the data records of the given type from local storage.
        /// </summary>
        /// <typeparam name="T">The record type.</typeparam>
        /// <returns>The records found in the local storage.</returns>
        List<T> Load<T>();
    }
}
