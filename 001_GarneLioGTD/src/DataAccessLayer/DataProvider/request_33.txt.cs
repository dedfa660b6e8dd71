using System.Collections;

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
    }
}
