using GarneLio.GTD.DataAccessLayer.DataObjects;
using GarneLio.GTD.DataAccessLayer.DataProvider;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
  /// <summary>
  /// Represents a repository which provides access to the <see cref="TestBedConfiguration"/> records.
  /// </summary>
  public class TestBedConfigurationRepository : TestBedDataRepository<TestBedConfiguration>
  {
    /// <summary>
    /// Initializes the repository with its data provider.
    /// </summary>
    public TestBedConfigurationRepository(IDataProvider dataProvider)
      : base(dataProvider)
    {
    }
  }
}
