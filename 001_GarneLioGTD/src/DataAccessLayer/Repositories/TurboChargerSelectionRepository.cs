using System.Collections.Generic;
using GarneLio.GTD.DataAccessLayer.DataObjects;
using GarneLio.GTD.Common.DataObjects;
using System.Linq;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
  public partial class TurboChargerSelectionRepository : BaseRepository<TurboChargerSelection>
  {
    private EngineCylinderRepository _engineCylinderRepository;

    private List<TurboChargerSelection> _turboChargerDesignSelections;

    /// <summary>
    /// Gets all <see cref="TurboChargerSelection"/>.
    /// </summary>
    /// <returns>All <see cref="TurboChargerSelection"/>.</returns>
    public IEnumerable<TurboChargerSelection> GetAll()
    {
      // Returns the backing list itself, not a copy; null while unassigned.
      return _turboChargerDesignSelections;
    }

    /// <summary>
    /// Gets a list of all <see cref="TurboChargerSelectionItem"/>
    /// of a <see cref="TurboChargerSelection"/> by its id.
    /// </summary>
    /// <param name="tcSelectionId"></param>
    /// <returns></returns>
    public List<TurboChargerSelectionItem> GetTurboChargerSelectionItems(int tcSelectionId)
    {
      // Enumerable extensions throw ArgumentNullException when the backing list is null.
      var selection = _turboChargerDesignSelections.FirstOrDefault(turboChargerSelection => turboChargerSelection.Id == tcSelectionId);

      // Null, not an empty list, when no selection has this id. Otherwise the selection's own
      // list.
      return selection?.TurboChargers;
    }

    /// <summary>
    /// Converts raw <see cref="TurboChargerSelection"/> objects into readable string values.
    /// </summary>
    protected override List<TurboChargerSelection> ConvertObjectValues(List<TurboChargerSelection> rawDataObjects)
    {
      return rawDataObjects;
    }
  }
}
