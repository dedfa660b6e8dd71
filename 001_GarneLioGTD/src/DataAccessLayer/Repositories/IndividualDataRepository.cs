using System.Collections.Generic;
using GarneLio.GTD.DataAccessLayer.DataProvider;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
  /// <summary>
  /// Represents a repository whose data depend on no other repository.
  /// </summary>
  /// <typeparam name="T"></typeparam>
  public abstract class IndividualDataRepository<T> : BaseRepository<T>
  {
    private List<T> _dataObjects;

    /// <summary>
    /// Initializes the repository with its data provider.
    /// </summary>
    protected IndividualDataRepository(IDataProvider dataProvider)
      : base(dataProvider)
    {
    }

    /// <summary>
    /// Gets all data objects.
    /// </summary>
    public IEnumerable<T> GetAll()
    {
      return _dataObjects;
    }

    /// <summary>
    /// Loads the data of the specified directory.
    /// </summary>
    /// <param name="xmlDirectoryPath"></param>
    public void LoadIndividualData(string xmlDirectoryPath)
    {
      LoadData(xmlDirectoryPath);
      _dataObjects = FetchAllDataLists();
    }

    /// <summary>
    /// The data objects need no conversion.
    /// </summary>
    protected override List<T> ConvertObjectValues(List<T> rawDataObjects)
    {
      return rawDataObjects;
    }
  }
}
