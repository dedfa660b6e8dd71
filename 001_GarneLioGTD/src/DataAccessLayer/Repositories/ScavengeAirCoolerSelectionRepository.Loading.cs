using GarneLio.GTD.DataAccessLayer.DataProvider;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
  public partial class ScavengeAirCoolerSelectionRepository
  {
    /// <summary>
    /// Initializes the repository with its data provider.
    /// </summary>
    public ScavengeAirCoolerSelectionRepository(IDataProvider dataProvider)
      : base(dataProvider)
    {
    }

    /// <summary>
    /// Loads the data of the specified directory; the <see cref="EngineCylinderRepository"/> resolves the references.
    /// </summary>
    /// <param name="engineCylinderRepository"></param>
    /// <param name="xmlDirectoryPath"></param>
    public void LoadData(EngineCylinderRepository engineCylinderRepository, string xmlDirectoryPath)
    {
      _engineCylinderRepository = engineCylinderRepository;
      LoadData(xmlDirectoryPath);
      _scavengeAirCoolerDesignSelections = FetchAllDataLists();
    }
  }
}
