namespace GarneLio.GTD.DataAccessLayer.Interfaces
{
  /// <summary>
  /// Represents a repository of the <see cref="RepositoryPool"/>.
  /// </summary>
  public interface IRepository
  {
    /// <summary>
    /// Indicates if the data has been loaded successfully.
    /// </summary>
    bool DataSuccessfullyLoaded { get; }

    /// <summary>
    /// Loads the data from the XML files in the specified directory.
    /// </summary>
    /// <param name="xmlPath">The xml path; null for the default directory.</param>
    void LoadData(string xmlPath);
  }
}
