namespace GarneLio.GTD.Tools
{
  using System.Collections.Generic;
  using System.Collections.Specialized;
  using System.Linq;
  using System.Text;
  using GarneLio.GTD.Common.Enums;
  using GarneLio.GTD.Common.Interfaces;

  /// <summary>
  /// This is a helper class to generate a file name for a given project.
  /// </summary>
  public sealed class GtdFileNameGenerator
  {
    /// <summary>
    /// The single instance of the file name generator.
    /// </summary>
    private static readonly GtdFileNameGenerator Generator = new GtdFileNameGenerator();

    /// <summary>
    /// Initializes a new instance of the <see cref="GtdFileNameGenerator"/> class.
    /// </summary>
    /// <remarks>
    /// Prevents a default constructor for the <see cref="GtdFileNameGenerator"/> type from being created.
    /// </remarks>
    private GtdFileNameGenerator()
    {
    }

    /// <summary>
    /// Gets the single instance of the file name generator.
    /// </summary>
    /// <value>The single instance of the file name generator.</value>
    public static GtdFileNameGenerator Instance => Generator;

    /// <summary>
    /// Generates the file name for the given file name component list.
    /// </summary>
    /// <param name="fileNameComponents">The file name components that need to be included in the file name.</param>
    /// <param name="inputSelection">The input selection, containing the engine type, to generate the file name with.</param>
    /// <returns>The generated file name.</returns>
    public string GenerateFileName(StringCollection fileNameComponents, IInputSelection inputSelection)
    {
      // The extension and the description both come from the same specification collection.
      var fileExtension = GetFileExtension(inputSelection.Engine.Specification);

      var engineDescription = GetEngineDescription(inputSelection.Engine.Specification);

      StringBuilder sb = new StringBuilder();

      // Each component is followed by an underscore, so the last one joins the description
      // directly. Components {"A","B"} with specification NSR and no Tier3 or IMO2 entry give
      // "A_B_NSR.xml".
      foreach (var item in fileNameComponents)
      {
        sb.AppendFormat("{0}{1}", item, "_");
      }

      // With no components the name is just description plus extension. With no specifications
      // either, only the extension remains.
      sb.AppendFormat("{0}{1}", engineDescription, fileExtension);

      return sb.ToString();
    }

    /// <summary>
    /// Gets the corresponding file extension depending on the specification type.
    /// </summary>
    /// <param name="specifications">The specification.</param>
    /// <returns>The file extension.</returns>
    private static string GetFileExtension(ICollection<EngineSpecification> specifications)
    {
      string fileExtension;

      // The order of the checks sets precedence. Tier3 wins over the IMO2 entries, so {Tier3,
      // IMO2LowSulphur} gives ".xlsx", and anything else gives ".xml".
      if (specifications.Contains(EngineSpecification.Tier3))
      {
        fileExtension = ".xlsx";
      }
      else if (specifications.Contains(EngineSpecification.IMO2LowSulphur) || specifications.Contains(EngineSpecification.IMO2NonRestricted))
      {
        fileExtension = ".gtd";
      }
      else
      {
        fileExtension = ".xml";
      }

      return fileExtension;
    }

    /// <summary>
    /// Gets the engine description from the engine specifications.
    /// </summary>
    /// <param name="specifications">The engine tuning options, represented as a list of engine specification.</param>
    /// <returns>The engine description, which also contains the engine name if set.</returns>
    private static string GetEngineDescription(IEnumerable<EngineSpecification> specifications)
    {
      // The seed is empty, so the first name gets no leading underscore. NSR then Cat gives
      // "NSR_Cat1".
      return specifications.Select(SpecificationHelper.Convert).Aggregate(string.Empty, BuildDescription);
    }

    /// <summary>
    /// Appends the specification to the description.
    /// </summary>
    /// <param name="description">The description built so far.</param>
    /// <param name="specification">The specification to append.</param>
    /// <returns>The extended description.</returns>
    private static string BuildDescription(string description, string specification)
    {
      if (string.IsNullOrEmpty(description))
      {
        return specification;
      }

      return $"{description}_{specification}";
    }
  }
}
