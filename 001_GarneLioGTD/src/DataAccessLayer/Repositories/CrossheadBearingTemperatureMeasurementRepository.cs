using GarneLio.GTD.DataAccessLayer.DataObjects;
using GarneLio.GTD.DataAccessLayer.DataProvider;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
  /// <summary>
  /// Represents a repository which provides access to the <see cref="CrossheadBearingTemperatureMeasurement"/> records.
  /// </summary>
  public class CrossheadBearingTemperatureMeasurementRepository : TestBedDataRepository<CrossheadBearingTemperatureMeasurement>
  {
    /// <summary>
    /// Initializes the repository with its data provider.
    /// </summary>
    public CrossheadBearingTemperatureMeasurementRepository(IDataProvider dataProvider)
      : base(dataProvider)
    {
    }
  }
}
