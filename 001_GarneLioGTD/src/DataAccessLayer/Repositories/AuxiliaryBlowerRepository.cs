/*
 * Serves auxiliary blower records from an in-memory list. A record is found either by its id, or
 * by passing an engine name, a specification list and a cylinder count through the engine cylinder
 * repository to get that cylinder's blower id. Both lookups return null when nothing matches.
 */
using System.Collections.Generic;
using GarneLio.GTD.DataAccessLayer.DataObjects;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
  public partial class AuxiliaryBlowerRepository : BaseRepository<AuxiliaryBlower>
  {
    private EngineCylinderRepository _engineCylinderRepository;

    private List<AuxiliaryBlower> _auxiliaryBlowerDesignSelections;

    /// <summary>
    /// Gets all <see cref="AuxiliaryBlower"/>.
    /// </summary>
    /// <returns>All <see cref="AuxiliaryBlower"/>.</returns>
    public IEnumerable<AuxiliaryBlower> GetAll()
    {
      return _auxiliaryBlowerDesignSelections;
    }

    /// <summary>
    /// Gets a <see cref="GTD.Common.DataObjects.AuxiliaryBlower"/> by id.
    /// </summary>
    /// <param name="id"></param>
    public AuxiliaryBlower GetAuxiliaryBlower(int id)
    {
      // List.Find returns the first match, or null if no blower has this id.
      var selectedAuxiliaryBlower = _auxiliaryBlowerDesignSelections.Find(auxiliaryBlower => auxiliaryBlower.Id == id);
      return selectedAuxiliaryBlower;
    }

    /// <summary>
    /// Gets a <see cref="GTD.Common.DataObjects.AuxiliaryBlower"/> by name.
    /// </summary>
    public AuxiliaryBlower GetAuxiliaryBlower(string name, List<EngineSpecification> specification, int cylinder)
    {
      var engineCylinder = _engineCylinderRepository.GetEngineCylinder(name, specification, cylinder);
      // If no engine cylinder was found, the id is compared with null, which never matches, so the
      // result is null.
      var selectedAuxiliaryBlower = _auxiliaryBlowerDesignSelections.Find(auxiliaryBlower => auxiliaryBlower.Id == engineCylinder?.AuxiliaryBlowerId);

      return selectedAuxiliaryBlower;
    }

    /// <summary>
    /// Raw objects pass through unchanged.
    /// </summary>
    protected override List<AuxiliaryBlower> ConvertObjectValues(List<AuxiliaryBlower> rawDataObjects)
    {
      return rawDataObjects;
    }
  }
}
