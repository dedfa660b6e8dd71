using GarneLio.GTD.DataAccessLayer.DataObjects;
using GarneLio.GTD.DataAccessLayer.DataProvider;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
  /// <summary>
  /// Represents a repository which provides access to the <see cref="MainBearingTemperatureMeasurement"/> records.
  /// </summary>
  public class MainBearingTemperatureMeasurementRepository : TestBedDataRepository<MainBearingTemperatureMeasurement>
  {
    /// <summary>
    /// Initializes the repository with its data provider.
    /// </summary>
    public MainBearingTemperatureMeasurementRepository(IDataProvider dataProvider)
      : base(dataProvider)
    {
    }
  }
}
