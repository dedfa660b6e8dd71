using System.Collections.Generic;
using GarneLio.GTD.DataAccessLayer.DataObjects;
using GarneLio.GTD.Common.DataObjects;
using System.Linq;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
  public partial class ScavengeAirCoolerSelectionRepository : BaseRepository<ScavengeAirCoolerSelection>
  {
    private EngineCylinderRepository _engineCylinderRepository;

    private List<ScavengeAirCoolerSelection> _scavengeAirCoolerDesignSelections;

    /// <summary>
    /// Gets all <see cref="ScavengeAirCoolerSelection"/>.
    /// </summary>
    /// <returns>All <see cref="ScavengeAirCoolerSelection"/>.</returns>
    public IEnumerable<ScavengeAirCoolerSelection> GetAll()
    {
      // Returns the backing list itself, not a copy; null while unassigned.
      return _scavengeAirCoolerDesignSelections;
    }

    /// <summary>
    /// Gets a list of all <see cref="ScavengeAirCoolerSelectionItem"/>
    /// of a <see cref="ScavengeAirCoolerSelection"/> by its id.
    /// </summary>
    /// <param name="sacSelectionId"></param>
    /// <returns></returns>
    public List<ScavengeAirCoolerSelectionItem> GetScavengeAirCoolerSelectionItems(int sacSelectionId)
    {
      // Enumerable extensions throw ArgumentNullException when the backing list is null.
      var selection = _scavengeAirCoolerDesignSelections.FirstOrDefault(scavengeAirCoolerSelection => scavengeAirCoolerSelection.Id == sacSelectionId);

      // Null, not an empty list, when no selection has this id. Otherwise the selection's own
      // list, so changes to it are shared.
      return selection?.ScavengeAirCoolers;
    }

    /// <summary>
    /// Converts raw <see cref="ScavengeAirCoolerSelection"/> objects into readable string values.
    /// </summary>
    protected override List<ScavengeAirCoolerSelection> ConvertObjectValues(List<ScavengeAirCoolerSelection> rawDataObjects)
    {
      return rawDataObjects;
    }
  }
}
