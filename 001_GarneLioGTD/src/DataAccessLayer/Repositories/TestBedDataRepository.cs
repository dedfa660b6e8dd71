using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.DataAccessLayer.DataObjects;
using GarneLio.GTD.DataAccessLayer.DataProvider;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
  /// <summary>
  /// Represents a repository of test bed records that belong to an engine or an engine cylinder.
  /// </summary>
  /// <typeparam name="T"></typeparam>
  public abstract class TestBedDataRepository<T> : BaseRepository<T>
    where T : TestBedData
  {
    private List<T> _dataObjects;

    /// <summary>
    /// Initializes the repository with its data provider.
    /// </summary>
    protected TestBedDataRepository(IDataProvider dataProvider)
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
    /// Loads the records of the engines of the <see cref="EngineRepository"/>.
    /// </summary>
    /// <param name="engineRepository"></param>
    /// <param name="xmlDirectoryPath"></param>
    public void LoadData(EngineRepository engineRepository, string xmlDirectoryPath)
    {
      LoadData(xmlDirectoryPath);
      var engineIds = engineRepository.GetAll().Select(engine => engine.Id).ToList();
      _dataObjects = FetchAllDataLists().Where(item => engineIds.Contains(item.EngineId)).ToList();
    }

    /// <summary>
    /// Loads the records of the engine cylinders of the <see cref="EngineCylinderRepository"/>.
    /// </summary>
    /// <param name="engineCylinderRepository"></param>
    /// <param name="xmlDirectoryPath"></param>
    public void LoadData(EngineCylinderRepository engineCylinderRepository, string xmlDirectoryPath)
    {
      LoadData(xmlDirectoryPath);
      _dataObjects = FetchAllDataLists().Where(item => engineCylinderRepository.GetEngineCylinderById(item.EngineCylinderId) != null).ToList();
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
