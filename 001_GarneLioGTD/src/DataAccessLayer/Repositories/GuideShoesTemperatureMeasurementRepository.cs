using GarneLio.GTD.DataAccessLayer.DataObjects;
using GarneLio.GTD.DataAccessLayer.DataProvider;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
  /// <summary>
  /// Represents a repository which provides access to the <see cref="GuideShoesTemperatureMeasurement"/> records.
  /// </summary>
  public class GuideShoesTemperatureMeasurementRepository : TestBedDataRepository<GuideShoesTemperatureMeasurement>
  {
    /// <summary>
    /// Initializes the repository with its data provider.
    /// </summary>
    public GuideShoesTemperatureMeasurementRepository(IDataProvider dataProvider)
      : base(dataProvider)
    {
    }
  }
}
