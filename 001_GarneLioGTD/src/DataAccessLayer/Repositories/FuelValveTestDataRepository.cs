using GarneLio.GTD.DataAccessLayer.DataObjects;
using GarneLio.GTD.DataAccessLayer.DataProvider;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
  /// <summary>
  /// Represents a repository which provides access to the <see cref="FuelValveTestData"/> records.
  /// </summary>
  public class FuelValveTestDataRepository : TestBedDataRepository<FuelValveTestData>
  {
    /// <summary>
    /// Initializes the repository with its data provider.
    /// </summary>
    public FuelValveTestDataRepository(IDataProvider dataProvider)
      : base(dataProvider)
    {
    }
  }
}
