using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.DataAccessLayer.DataProvider;
using GarneLio.GTD.DataAccessLayer.Interfaces;
using GarneLio.GTD.DataAccessLayer.Repositories;

namespace GarneLio.GTD.DataAccessLayer
{
  /// <summary>
  /// Contains methods to load all repositories in one step.
  /// </summary>
  public class RepositoryPool
  {
    /// <summary>
    /// The repository pool of the program.
    /// </summary>
    public static RepositoryPool Instance { get; } = new RepositoryPool();

    /// <summary>
    /// Holds all repositories.
    /// </summary>
    private readonly Dictionary<Type, IRepository> _repositories;

    /// <summary>
    /// Indicates if all repositories were loaded successfully.
    /// </summary>
    public bool RepositoriesSuccessfullyLoaded { get; private set; }

    /// <summary>
    /// Contains all available repositories.
    /// To add a new repository, it is necessary to extend the repository pool.
    /// </summary>
    public RepositoryPool()
    {
      // Add every repository to the pool here!
      _repositories = new Dictionary<Type, IRepository>
      {
        { typeof(EngineTypeRepository), new EngineTypeRepository(new CrdDataProvider()) },
        { typeof(EngineRepository), new EngineRepository(new CrdDataProvider()) },
        { typeof(EngineCylinderRepository), new EngineCylinderRepository(new CrdDataProvider()) },
        { typeof(ScavengeAirCoolerSelectionRepository), new ScavengeAirCoolerSelectionRepository(new CrdDataProvider()) },
        { typeof(TurboChargerSelectionRepository), new TurboChargerSelectionRepository(new CrdDataProvider()) },
        { typeof(AuxiliaryBlowerRepository), new AuxiliaryBlowerRepository(new CrdDataProvider()) },
        { typeof(TestBedConfigurationRepository), new TestBedConfigurationRepository(new CrdDataProvider()) },
        { typeof(FuelValveTestDataRepository), new FuelValveTestDataRepository(new CrdDataProvider()) },
        { typeof(FuelOilSystemRepository), new FuelOilSystemRepository(new CrdDataProvider()) },
        { typeof(CrossheadBearingTemperatureMeasurementRepository), new CrossheadBearingTemperatureMeasurementRepository(new CrdDataProvider()) },
        { typeof(GuideShoesTemperatureMeasurementRepository), new GuideShoesTemperatureMeasurementRepository(new CrdDataProvider()) },
        { typeof(MainBearingTemperatureMeasurementRepository), new MainBearingTemperatureMeasurementRepository(new CrdDataProvider()) },
        { typeof(ReactionRodTemperatureMeasurementRepository), new ReactionRodTemperatureMeasurementRepository(new CrdDataProvider()) },
        { typeof(TurboChargerRepository), new TurboChargerRepository() },
        { typeof(ScavengeAirCoolerRepository), new ScavengeAirCoolerRepository() },
        { typeof(TurboChargerFieldRepository), new TurboChargerFieldRepository() },
        { typeof(RestrictedAreaRepository), new RestrictedAreaRepository() },
        { typeof(R1PerformanceDataRepository), new R1PerformanceDataRepository() },
        { typeof(SteamTurbineRepository), new SteamTurbineRepository() },
        { typeof(PowerTurbineRepository), new PowerTurbineRepository() },
        { typeof(LoadReferencesRepository), new LoadReferencesRepository() }
      };
    }

    /// <summary>
    /// Loads all repositories, reporting the progress after each (LoadDataProgressChanged).
    /// </summary>
    /// <param name="xmlDirectoryPath"></param>
    public void LoadRepositories(string xmlDirectoryPath = null)
    {
      // The order is a dependency order. Engine types load before engines. Engines load before
      // test bed, fuel valve, cylinder and bearing data. Cylinders load before the cooler,
      // turbocharger, blower and turbocharger field repositories, which receive the loaded
      // repository. The design data repositories depend on none of these.
      var engineTypeRepository = GetEngineTypeRepository(xmlDirectoryPath);
      // Progress is reported after each of the 19 steps. It measures loaded repositories, not
      // finished steps, so a step whose repository fails leaves the value unchanged.
      ReportLoadProgress();
      var engineRepository = GetEngineRepository(engineTypeRepository, xmlDirectoryPath);
      ReportLoadProgress();

      // Test bed and fuel valve data are reloaded on every call. Most other steps skip a
      // repository that is already loaded.
      LoadTestBedConfigurationData(engineRepository, xmlDirectoryPath);
      ReportLoadProgress();
      LoadFuelValvesTestData(engineRepository, xmlDirectoryPath);
      ReportLoadProgress();

      LoadIndividualDataRepositories(xmlDirectoryPath);
      ReportLoadProgress();

      // Returned even when its load failed, so the dependent steps below run against a repository
      // with no data.
      var engineCylinderRepository = GetEngineCylinderRepository(engineRepository, xmlDirectoryPath);
      ReportLoadProgress();
      LoadCylinderDataRepositories(engineCylinderRepository, xmlDirectoryPath);
      ReportLoadProgress();
      LoadMainBearingTemperatureMeasurementRepository(engineRepository, xmlDirectoryPath);
      ReportLoadProgress();
      LoadReactionRodTemperatureMeasurementRepository(engineRepository, xmlDirectoryPath);
      ReportLoadProgress();

      LoadScavengeAirCoolerDesignSelectionData(engineCylinderRepository, xmlDirectoryPath);
      ReportLoadProgress();
      LoadTurboChargerDesignSelectionData(engineCylinderRepository, xmlDirectoryPath);
      ReportLoadProgress();
      LoadAuxiliaryBlowerDesignSelectionData(engineCylinderRepository, xmlDirectoryPath);
      ReportLoadProgress();

      LoadDesignData<TurboChargerRepository>(xmlDirectoryPath);
      ReportLoadProgress();
      LoadDesignData<ScavengeAirCoolerRepository>(xmlDirectoryPath);
      ReportLoadProgress();
      // Reloaded on every call, like the three selection repositories above.
      GetDataRepository<TurboChargerFieldRepository>().LoadData(engineCylinderRepository, xmlDirectoryPath);
      ReportLoadProgress();
      LoadDesignData<RestrictedAreaRepository>(xmlDirectoryPath);
      ReportLoadProgress();
      LoadDesignData<R1PerformanceDataRepository>(xmlDirectoryPath);
      ReportLoadProgress();
      LoadDesignData<SteamTurbineRepository>(xmlDirectoryPath);
      ReportLoadProgress();
      LoadDesignData<PowerTurbineRepository>(xmlDirectoryPath);
      ReportLoadProgress();
      LoadDesignData<LoadReferencesRepository>(xmlDirectoryPath);
      ReportLoadProgress();

      // Any() is needed because All() returns true for an empty dictionary.
      RepositoriesSuccessfullyLoaded = _repositories.Any()
          && _repositories.Values.All(repository => repository.DataSuccessfullyLoaded);
    }

    /// <summary>
    /// Reports the share of the repositories loaded so far [%] through LoadDataProgressChanged.
    /// </summary>
    private void ReportLoadProgress()
    {
      // Multiplying before the integer division keeps the precision. Example: 7 of 21 loaded gives
      // 700 / 21 = 33, where 7 / 21 * 100 would give 0. The constructor always registers 21
      // entries, so there is no division by zero.
      OnLoadDataProgressChanged(new ProgressChangedEventArgs(100 * _repositories.Values.Count(repository => repository.DataSuccessfullyLoaded) / _repositories.Count, null));
    }

    /// <summary>
    /// Loads the engine design data (see <see cref="LoadRepositories"/>).
    /// </summary>
    /// <param name="xmlDirectoryPath"></param>
    public void LoadEngineDesignData(string xmlDirectoryPath = null)
    {
      // Synchronous variant. Progress events are raised on the calling thread.
      LoadRepositories(xmlDirectoryPath);
    }

    /// <summary>
    /// Loads the engine design data in a background worker; the result tells if all repositories were loaded.
    /// </summary>
    /// <param name="e"></param>
    public void LoadEngineDesignData(DoWorkEventArgs e)
    {
      // Loads with no path. The result becomes RunWorkerCompletedEventArgs.Result for the caller's
      // BackgroundWorker.
      LoadRepositories();
      e.Result = RepositoriesSuccessfullyLoaded;
    }

    /// <summary>
    /// Gets all turbochargers.
    /// </summary>
    public IEnumerable<TurboCharger> AllTurbochargers => GetDataRepository<TurboChargerRepository>().GetAll();

    /// <summary>
    /// Gets all scavenge air coolers.
    /// </summary>
    public IEnumerable<ScavengeAirCooler> AllScavengeAirCoolers => GetDataRepository<ScavengeAirCoolerRepository>().GetAll();

    /// <summary>
    /// Gets the load references.
    /// </summary>
    public LoadReferencesRepository LoadReferencesRepository => GetDataRepository<LoadReferencesRepository>();

    #region LoadRepositories

    /// <summary>
    /// Gets the <see cref="EngineTypeRepository"/>.
    /// If the repository has not been loaded, it will be loaded.
    /// </summary>
    /// <param name="xmlDirectoryPath"></param>
    /// <returns></returns>
    private EngineTypeRepository GetEngineTypeRepository(string xmlDirectoryPath = null)
    {
      var repositoryType = typeof(EngineTypeRepository);
      // The indexer throws KeyNotFoundException for an unregistered type. Each type maps to its
      // own instance, so the cast does not yield null here.
      var engineTypeRepository = _repositories[repositoryType] as EngineTypeRepository;

      if (engineTypeRepository != null
          && !engineTypeRepository.DataSuccessfullyLoaded)
      {
        // Skipped once loaded, so a later call with a different path keeps the old data.
        engineTypeRepository.LoadData(xmlDirectoryPath);
      }

      return engineTypeRepository;
    }

    /// <summary>
    /// Gets the <see cref="EngineRepository"/>.
    /// If the repository has not been loaded, it will be loaded.
    /// </summary>
    /// <param name="engineTypeRepository"></param>
    /// <param name="xmlDirectoryPath"></param>
    /// <returns></returns>
    private EngineRepository GetEngineRepository(EngineTypeRepository engineTypeRepository, string xmlDirectoryPath = null)
    {
      var repositoryType = typeof(EngineRepository);
      var engineRepository = _repositories[repositoryType] as EngineRepository;

      if (engineRepository != null
          && !engineRepository.DataSuccessfullyLoaded)
      {
        engineRepository.LoadData(engineTypeRepository, xmlDirectoryPath);
      }

      return engineRepository;
    }

    /// <summary>
    /// Loads the <see cref="TestBedConfigurationRepository"/>.
    /// </summary>
    /// <param name="engineRepository"></param>
    /// <param name="xmlDirectoryPath"></param>
    private void LoadTestBedConfigurationData(EngineRepository engineRepository, string xmlDirectoryPath = null)
    {
      var repositoryType = typeof(TestBedConfigurationRepository);
      var testBedConfigurationRepository = _repositories[repositoryType] as TestBedConfigurationRepository;

      if (testBedConfigurationRepository != null)
      {
        // Loads even when the engine repository holds no data.
        testBedConfigurationRepository.LoadData(engineRepository, xmlDirectoryPath);
      }
    }

    /// <summary>
    /// Loads the <see cref="FuelValveTestDataRepository"/>.
    /// </summary>
    /// <param name="xmlDirectoryPath"></param>
    /// <param name="engineRepository"></param>
    private void LoadFuelValvesTestData(EngineRepository engineRepository, string xmlDirectoryPath = null)
    {
      var repositoryType = typeof(FuelValveTestDataRepository);
      var fuelValvesTestDataRepository = _repositories[repositoryType] as FuelValveTestDataRepository;

      if (fuelValvesTestDataRepository != null)
      {
        fuelValvesTestDataRepository.LoadData(engineRepository, xmlDirectoryPath);
      }
    }

    /// <summary>
    /// Loads all repositories that are extending the <see cref="IndividualDataRepository{T}"/>.
    /// </summary>
    /// <param name="xmlDirectoryPath"></param>
    private void LoadIndividualDataRepositories(string xmlDirectoryPath = null)
    {
      // Every IndividualDataRepository-based repository must be called from here to be loaded by
      // the pool.
      LoadFuelOilSystemRepository(xmlDirectoryPath);
    }

    /// <summary>
    /// Loads the <see cref="FuelOilSystemRepository"/>.
    /// </summary>
    /// <param name="xmlDirectoryPath"></param>
    private void LoadFuelOilSystemRepository(string xmlDirectoryPath = null)
    {
      var repositoryType = typeof(FuelOilSystemRepository);
      var fuelOilSystemRepository = _repositories[repositoryType] as FuelOilSystemRepository;

      if (fuelOilSystemRepository != null
          && !fuelOilSystemRepository.DataSuccessfullyLoaded)
      {
        // Uses LoadIndividualData instead of LoadData.
        fuelOilSystemRepository.LoadIndividualData(xmlDirectoryPath);
      }
    }

    /// <summary>
    /// Gets the <see cref="EngineCylinderRepository"/>.
    /// If the repository has not been loaded, it will be loaded.
    /// </summary>
    /// <param name="engineRepository"></param>
    /// <param name="xmlDirectoryPath"></param>
    /// <returns></returns>
    private EngineCylinderRepository GetEngineCylinderRepository(EngineRepository engineRepository, string xmlDirectoryPath = null)
    {
      var repositoryType = typeof(EngineCylinderRepository);
      var engineCylinderRepository = _repositories[repositoryType] as EngineCylinderRepository;

      if (engineCylinderRepository != null
          && !engineCylinderRepository.DataSuccessfullyLoaded)
      {
        engineCylinderRepository.LoadData(engineRepository, xmlDirectoryPath);
      }

      return engineCylinderRepository;
    }
    
    /// <summary>
    /// Loads the repositories that depend on the <see cref="EngineCylinderRepository"/>.
    /// </summary>
    /// <param name="engineCylinderRepository"></param>
    /// <param name="xmlDirectoryPath"></param>
    private void LoadCylinderDataRepositories(EngineCylinderRepository engineCylinderRepository, string xmlDirectoryPath = null)
    {
      // The call order between the two does not matter; both only read the cylinder repository.
      LoadCrossheadBearingTemperatureMeasurementRepository(engineCylinderRepository, xmlDirectoryPath);
      LoadGuideShoesTemperatureMeasurementRepository(engineCylinderRepository, xmlDirectoryPath);
    }

    /// <summary>
    /// Loads the <see cref="CrossheadBearingTemperatureMeasurementRepository"/>.
    /// </summary>
    /// <param name="engineCylinderRepository"></param>
    /// <param name="xmlDirectoryPath"></param>
    private void LoadCrossheadBearingTemperatureMeasurementRepository(EngineCylinderRepository engineCylinderRepository, string xmlDirectoryPath = null)
    {
      var repositoryType = typeof(CrossheadBearingTemperatureMeasurementRepository);
      var crossheadBearingTemperatureMeasurementRepository = _repositories[repositoryType] as CrossheadBearingTemperatureMeasurementRepository;

      if (crossheadBearingTemperatureMeasurementRepository != null
          && !crossheadBearingTemperatureMeasurementRepository.DataSuccessfullyLoaded)
      {
        crossheadBearingTemperatureMeasurementRepository.LoadData(engineCylinderRepository, xmlDirectoryPath);
      }
    }

    /// <summary>
    /// Loads the <see cref="GuideShoesTemperatureMeasurementRepository"/>.
    /// </summary>
    /// <param name="engineCylinderRepository"></param>
    /// <param name="xmlDirectoryPath"></param>
    private void LoadGuideShoesTemperatureMeasurementRepository(EngineCylinderRepository engineCylinderRepository, string xmlDirectoryPath = null)
    {
      var repositoryType = typeof(GuideShoesTemperatureMeasurementRepository);
      var guideShoesTemperatureMeasurementRepository = _repositories[repositoryType] as GuideShoesTemperatureMeasurementRepository;

      if (guideShoesTemperatureMeasurementRepository != null
          && !guideShoesTemperatureMeasurementRepository.DataSuccessfullyLoaded)
      {
        guideShoesTemperatureMeasurementRepository.LoadData(engineCylinderRepository, xmlDirectoryPath);
      }
    }


    /// <summary>
    /// Loads the <see cref="MainBearingTemperatureMeasurementRepository"/>.
    /// </summary>
    /// <param name="engineRepository"></param>
    /// <param name="xmlDirectoryPath"></param>
    private void LoadMainBearingTemperatureMeasurementRepository(EngineRepository engineRepository, string xmlDirectoryPath = null)
    {
      var repositoryType = typeof(MainBearingTemperatureMeasurementRepository);
      var mainBearingTemperatureMeasurementRepository = _repositories[repositoryType] as MainBearingTemperatureMeasurementRepository;

      if (mainBearingTemperatureMeasurementRepository != null
          && !mainBearingTemperatureMeasurementRepository.DataSuccessfullyLoaded)
      {
        mainBearingTemperatureMeasurementRepository.LoadData(engineRepository, xmlDirectoryPath);
      }
    }

    /// <summary>
    /// Loads the <see cref="ReactionRodTemperatureMeasurementRepository"/>.
    /// </summary>
    /// <param name="engineRepository"></param>
    /// <param name="xmlDirectoryPath"></param>
    private void LoadReactionRodTemperatureMeasurementRepository(EngineRepository engineRepository, string xmlDirectoryPath = null)
    {
      var repositoryType = typeof(ReactionRodTemperatureMeasurementRepository);
      var reactionRodTemperatureMeasurementRepository = _repositories[repositoryType] as ReactionRodTemperatureMeasurementRepository;

      if (reactionRodTemperatureMeasurementRepository != null
          && !reactionRodTemperatureMeasurementRepository.DataSuccessfullyLoaded)
      {
        reactionRodTemperatureMeasurementRepository.LoadData(engineRepository, xmlDirectoryPath);
      }
    }

    /// <summary>
    /// Loads the <see cref="ScavengeAirCoolerSelectionRepository"/>.
    /// </summary>
    /// <param name="engineCylinderRepository"></param>
    /// <param name="xmlDirectoryPath"></param>
    private void LoadScavengeAirCoolerDesignSelectionData(EngineCylinderRepository engineCylinderRepository, string xmlDirectoryPath = null)
    {
      var repositoryType = typeof(ScavengeAirCoolerSelectionRepository);
      var scavengeAirCoolerSelectionRepository = _repositories[repositoryType] as ScavengeAirCoolerSelectionRepository;

      // Runs on every call, unlike the guarded steps, and also when the cylinder repository failed
      // to load.
      scavengeAirCoolerSelectionRepository?.LoadData(engineCylinderRepository, xmlDirectoryPath);
    }

    /// <summary>
    /// Loads the <see cref="TurboChargerSelectionRepository"/>.
    /// </summary>
    /// <param name="engineCylinderRepository"></param>
    /// <param name="xmlDirectoryPath"></param>
    private void LoadTurboChargerDesignSelectionData(EngineCylinderRepository engineCylinderRepository, string xmlDirectoryPath = null)
    {
      var repositoryType = typeof(TurboChargerSelectionRepository);
      var turboChargerSelectionRepository =  _repositories[repositoryType] as TurboChargerSelectionRepository;

      turboChargerSelectionRepository?.LoadData(engineCylinderRepository, xmlDirectoryPath);
    }

    /// <summary>
    /// Loads the <see cref="AuxiliaryBlowerRepository"/>.
    /// </summary>
    /// <param name="engineCylinderRepository"></param>
    /// <param name="xmlDirectoryPath"></param>
    private void LoadAuxiliaryBlowerDesignSelectionData(EngineCylinderRepository engineCylinderRepository, string xmlDirectoryPath = null)
    {
      var repositoryType = typeof(AuxiliaryBlowerRepository);
      var auxiliaryBlowerRepository = _repositories[repositoryType] as AuxiliaryBlowerRepository;

      auxiliaryBlowerRepository?.LoadData(engineCylinderRepository, xmlDirectoryPath);
    }

    /// <summary>
    /// Loads a repository that depends on no other one, if it has not been loaded.
    /// </summary>
    /// <param name="xmlDirectoryPath"></param>
    private void LoadDesignData<T>(string xmlDirectoryPath = null)
        where T : IRepository
    {
      // Throws KeyNotFoundException when T is not registered in the constructor.
      var repository = _repositories[typeof(T)];

      if (!repository.DataSuccessfullyLoaded)
      {
        // The generic load passes only the path, so T must be a repository that depends on no
        // other repository.
        repository.LoadData(xmlDirectoryPath);
      }
    }
    #endregion

    #region Public methods

    /// <summary>
    /// Loads all repositories asynchrony.
    /// </summary>
    public void LoadRepositoriesAsync()
    {
      var worker = new BackgroundWorker();
      // Must be true before ReportProgress is called, or that call throws
      // InvalidOperationException.
      worker.WorkerReportsProgress = true;
      worker.DoWork += LoadRepositoriesWorkerDoWork;
      worker.ProgressChanged += LoadRepositoriesProgressChanged;
      worker.RunWorkerCompleted += LoadRepositoriesWorkerCompleted;

      // Before RunWorkerAsync the worker has no async operation, so this 1 % report runs
      // synchronously on the calling thread.
      worker.ReportProgress(1);
      // The progress reports made inside LoadRepositories call OnLoadDataProgressChanged directly,
      // not worker.ReportProgress. They are raised on the worker thread.
      worker.RunWorkerAsync();
    }
    
    /// <summary>
    /// Gets a specified data repository from the pool.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public T GetDataRepository<T>()
        where T : class
    {
      var repositoryType = typeof(T);
      // Throws KeyNotFoundException when T is not registered. Yields null only when the stored
      // instance is not a T.
      var repository = _repositories[repositoryType] as T;

      return repository;
    }
    #endregion

    #region Events

    /// <summary>
    /// Loads repositories asynchrony.
    /// </summary>
    private void LoadRepositoriesWorkerDoWork(object sender, DoWorkEventArgs e)
    {
      // No path is passed, so every repository gets the default null path.
      LoadRepositories();
    }

    /// <summary>
    /// Fires when the progress of loading data changed.
    /// </summary>
    private void LoadRepositoriesProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      OnLoadDataProgressChanged(e);
    }

    /// <summary>
    /// Fires when the load process has been completed.
    /// </summary>
    private void LoadRepositoriesWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Recomputed here, on the thread that started the worker, after the worker's own
      // computation.
      RepositoriesSuccessfullyLoaded = _repositories.Any()
          && _repositories.Values.All(repository => repository.DataSuccessfullyLoaded);

      // Raised whether or not every repository loaded. Subscribers check
      // RepositoriesSuccessfullyLoaded and e.Error.
      OnLoaded(e);
    }

    /// <summary>
    /// Occurs when the repositories have been loaded successfully.
    /// </summary>
    public event EventHandler<RunWorkerCompletedEventArgs> Loaded;

    /// <summary>
    /// Fires the Loaded event, if it has been subscribed.
    /// </summary>
    /// <param name="e"></param>
    private void OnLoaded(RunWorkerCompletedEventArgs e)
    {
      Loaded?.Invoke(this, e);
    }

    /// <summary>
    /// Occurs when the progress of loaded repositories has changed.
    /// </summary>
    public event EventHandler<ProgressChangedEventArgs> LoadDataProgressChanged;

    /// <summary>
    /// Fires the LoadDataProgressChanged event, if it has been subscribed.
    /// </summary>
    /// <param name="e"></param>
    private void OnLoadDataProgressChanged(ProgressChangedEventArgs e)
    {
      // May run on a worker thread, so UI subscribers must marshal back to their own thread.
      LoadDataProgressChanged?.Invoke(this, e);
    }

    #endregion
  }
}
