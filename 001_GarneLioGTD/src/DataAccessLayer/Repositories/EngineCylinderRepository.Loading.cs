using GarneLio.GTD.DataAccessLayer.DataProvider;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
  public partial class EngineCylinderRepository
  {
    /// <summary>
    /// Initializes the repository with its data provider.
    /// </summary>
    public EngineCylinderRepository(IDataProvider dataProvider)
      : base(dataProvider)
    {
    }

    /// <summary>
    /// Initializes the repository with the <see cref="CrdDataProvider"/>.
    /// </summary>
    public EngineCylinderRepository()
    {
    }

    /// <summary>
    /// Loads the data of the specified directory; the <see cref="EngineRepository"/> resolves the references.
    /// </summary>
    /// <param name="engineRepository"></param>
    /// <param name="xmlDirectoryPath"></param>
    public void LoadData(EngineRepository engineRepository, string xmlDirectoryPath)
    {
      _engineRepository = engineRepository;
      LoadData(xmlDirectoryPath);
      _engineCylinders = FetchAllDataLists();
    }
  }
}
