using GarneLio.GTD.DataAccessLayer.DataObjects;
using GarneLio.GTD.DataAccessLayer.DataProvider;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
  /// <summary>
  /// Represents a repository which provides access to the <see cref="ReactionRodTemperatureMeasurement"/> records.
  /// </summary>
  public class ReactionRodTemperatureMeasurementRepository : TestBedDataRepository<ReactionRodTemperatureMeasurement>
  {
    /// <summary>
    /// Initializes the repository with its data provider.
    /// </summary>
    public ReactionRodTemperatureMeasurementRepository(IDataProvider dataProvider)
      : base(dataProvider)
    {
    }
  }
}
