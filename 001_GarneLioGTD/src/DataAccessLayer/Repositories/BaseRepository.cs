using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GarneLio.GTD.DataAccessLayer.DataProvider;
using GarneLio.GTD.DataAccessLayer.Interfaces;

namespace GarneLio.GTD.DataAccessLayer.Repositories
{
  /// <summary>
  /// Represents the base respository which all concrete repositories inherit from.
  /// </summary>
  /// <typeparam name="T"></typeparam>
  public abstract class BaseRepository<T> : IRepository
  {
    /// <summary>
    /// The data provider <see cref="IDataProvider"/>.
    /// </summary>
    private readonly IDataProvider _dataProvider;

    /// <summary>
    /// List to store the data objects.
    /// </summary>
    private List<T> _dataObjects;

    /// <summary>
    /// Indicates if the data has been loaded successfully.
    /// </summary>
    public bool DataSuccessfullyLoaded { get; private set; }

    /// <summary>
    /// Gets the list of raw data objects.
    /// The data objects are converted into their target types.
    /// </summary>
    /// <returns>List of raw data objects.</returns>
    protected abstract List<T> ConvertObjectValues(List<T> rawDataObjects);

    /// <summary>
    /// Initializes the data loader.
    /// </summary>
    protected BaseRepository(IDataProvider dataProvider)
    {
      _dataProvider = dataProvider;
    }

    /// <summary>
    /// Initializes the data loader with the <see cref="CrdDataProvider"/>.
    /// </summary>
    protected BaseRepository()
      : this(new CrdDataProvider())
    {
    }

    #region Public methods

    /// <summary>
    /// Loads the data using the static <see cref="XmlLocationManager"/>.
    /// </summary>
    public void LoadData()
    {
      _dataObjects = GetAllDataObjects();
      // An empty result counts as a failed load, so a source with no rows leaves the repository
      // reported as not loaded.
      DataSuccessfullyLoaded = _dataObjects.Any();
    }

    /// <summary>
    /// Loads the data by searching all XML files that could be found in the specified path for the specific data type.
    /// </summary>
    /// <param name="xmlPath">The xml path.</param>
    public void LoadData(string xmlPath)
    {
      // The master path is static, so setting it here affects every repository that reads through
      // XmlLocationManager, not only this one.
      XmlLocationManager.SetMasterXmlPath(xmlPath);

      LoadData();
    }

    /// <summary>
    /// Loads the data async.
    /// </summary>
    public void LoadDataAsync()
    {
      // DoWork runs on a thread-pool thread; RunWorkerCompleted is raised on the starting thread's
      // synchronization context when one exists.
      var worker = new BackgroundWorker();
      worker.DoWork += LoadDataWorkerDoWork;
      worker.RunWorkerCompleted += LoadDataWorkerRunWorkerCompleted;

      worker.RunWorkerAsync();
    }

    /// <summary>
    /// Clears the loaded data.
    /// </summary>
    public void ClearData()
    {
      _dataObjects = null;
      // After clearing, a later LoadData call starts from scratch, as no loaded state remains.
      DataSuccessfullyLoaded = false;
    }
    #endregion

    #region Shared methods

    /// <summary>
    /// Gets all data objects.
    /// </summary>
    /// <returns></returns>
    protected List<T> GetAllDataObjects()
    {
      var rawDataObjects = _dataProvider.Load<T>();
      // Conversion always follows loading, so overrides receive the provider's list as it was
      // loaded.
      var dataObjects = ConvertObjectValues(rawDataObjects);

      return dataObjects;
    }

    /// <summary>
    /// Gets the raw data objects of the data provider, not converted.
    /// </summary>
    /// <returns>List of raw data objects.</returns>
    protected List<T> FetchAllDataLists()
    {
      // Unconverted, and each call asks the provider again.
      return _dataProvider.Load<T>();
    }

    /// <summary>
    /// Gets the last raw data objects.
    /// </summary>
    /// <param name="count">The number of data objects.</param>
    /// <returns>List of the last <paramref name="count"/> raw data objects.</returns>
    protected List<T> FetchAllDataLists(int count)
    {
      var rawDataObjects = FetchAllDataLists();

      // Example: 10 objects and count 3 skip 7 and return the last 3. A count above 10 keeps the
      // skip at 0 and returns all. A count of 0 or less returns an empty list.
      return rawDataObjects.Skip(Math.Max(0, rawDataObjects.Count - count)).ToList();
    }

    /// <summary>
    /// Appends data objects to the raw data objects.
    /// </summary>
    /// <param name="dataObjects">The data objects.</param>
    protected void Insert(List<T> dataObjects)
    {
      FetchAllDataLists().AddRange(dataObjects);
    }
    #endregion

    #region Events

    /// <summary>
    /// Loads the data in the background.
    /// </summary>
    private void LoadDataWorkerDoWork(object sender, DoWorkEventArgs e)
    {
      // Re-sets the master path to the current XmlDirectoryPath before loading.
      LoadData(XmlLocationManager.XmlDirectoryPath);
    }

    /// <summary>
    /// Triggers when the data loading is completed.
    /// </summary>
    private void LoadDataWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // An exception thrown in DoWork arrives in e.Error and is not rethrown here. Subscribers get
      // the RunWorkerCompletedEventArgs typed as EventArgs.
      OnLoadDataCompleted(e);
    }

    /// <summary>
    /// Indicates that the load method is completed.
    /// </summary>
    public event EventHandler LoadDataCompleted;

    /// <summary>
    /// Fires the <see cref="LoadDataCompleted"/> event.
    /// </summary>
    private void OnLoadDataCompleted(EventArgs e)
    {
      LoadDataCompleted?.Invoke(this, e);
    }
    #endregion
  }
}
