using GarneLio.GTD.DataAccessLayer.DataObjects;
using GarneLio.GTD.DataAccessLayer.DataProvider;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
  /// <summary>
  /// Represents a repository which provides access to the <see cref="FuelOilSystem"/> records.
  /// </summary>
  public class FuelOilSystemRepository : IndividualDataRepository<FuelOilSystem>
  {
    /// <summary>
    /// Initializes the repository with its data provider.
    /// </summary>
    public FuelOilSystemRepository(IDataProvider dataProvider)
      : base(dataProvider)
    {
    }
  }
}
