using System.Linq;
using System.Collections.Generic;
using GarneLio.GTD.DataAccessLayer.DataObjects;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
  /// <summary>
  /// Represents a repository which provides access to <see cref="EngineCylinder"/> related operations.
  /// </summary>
  public partial class EngineCylinderRepository : BaseRepository<EngineCylinder>
  {
    #region Fields

    private EngineRepository _engineRepository;

    private List<EngineCylinder> _engineCylinders;
    #endregion

    #region Public methods

    /// <summary>
    /// Gets all <see cref="EngineCylinder"/>.
    /// </summary>
    /// <returns>All <see cref="EngineCylinder"/>.</returns>
    public IEnumerable<EngineCylinder> GetAll()
    {
      // Only enabled cylinders, copied to a new list. Null when the backing list is unassigned.
      // The other lookups here do not filter on Enabled.
      return _engineCylinders?.Where(item => item.Enabled).ToList();
    }

    /// <summary>
    /// Gets a list of <see cref="EngineCylinder"/> by the engine name.
    /// </summary>
    /// <returns>An engine cylinder.</returns>
    public List<EngineCylinder> GetEngineCylinder(string name, List<EngineSpecification> specification)
    {
      var engine = _engineRepository.GetEngine(name, specification);
      // If GetEngine yields null, engine.Id throws a NullReferenceException when ToList runs the
      // filter.
      var engineCylinders = _engineCylinders.Where(engineCylinder => engineCylinder.EngineId == engine.Id).ToList();

      return engineCylinders;
    }

    /// <summary>
    /// Gets an <see cref="EngineCylinder"/> by name and cylinder.
    /// </summary>
    public EngineCylinder GetEngineCylinder(string name, List<EngineSpecification> specification, int cylinder)
    {
      var engine = _engineRepository.GetEngine(name, specification);
      // Null when no cylinder has both this engine and this cylinder number. Throws like the
      // overload above when no engine is found.
      var engineCylinder = _engineCylinders.Find(item => item.EngineId == engine.Id && item.Cylinder == cylinder);

      return engineCylinder;
    }

    /// <summary>
    /// Gets an <see cref="EngineCylinder"/> by its id.
    /// </summary>
    public EngineCylinder GetEngineCylinderById(int engineCylinderId)
    {
      // Disabled cylinders are found too.
      var engineCylinder = _engineCylinders.Find(item => item.Id == engineCylinderId);

      return engineCylinder;
    }
    #endregion

    #region Shared methods

    /// <summary>
    /// Converts raw <see cref="EngineCylinder"/> objects into readable string values.
    /// </summary>
    protected override List<EngineCylinder> ConvertObjectValues(List<EngineCylinder> rawDataObjects)
    {
      return rawDataObjects;
    }
    #endregion
  }
}
