using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.DataAccessLayer;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.InteractionLogic.CalculationLogic;
using GarneLio.GTD.BusinessLayer.Services;
using GarneLio.GTD.BusinessLayer.Services.Logging;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic
{
    /// <summary>
    /// Holds the open projects keyed by id, tracks which one is current, and loads the shared
    /// engine data pool they all use.
    /// </summary>
    public class ApplicationManager
    {
        #region Private fields

        private DateTime _projectCreationDate;
        private ProjectManager _currentProjectManager;

        private bool _dataSuccessfullyLoaded = false;

        /// <summary>Contains the pool with all the data read from the xml files.</summary>
        private readonly RepositoryPool _repositoryPool = RepositoryPool.Instance;

        private readonly Dictionary<int, ProjectManager> _projectManagers = new Dictionary<int, ProjectManager>();

        private int _lastProjectId = 0;

        private static ApplicationManager _applicationManager;

        #endregion

        #region Events

        public event EventHandler<RunWorkerCompletedEventArgs> LoadDataIntoDataPoolCompleted;
        public event EventHandler<ProgressChangedEventArgs> LoadDataIntoPoolProgressChanged;
        public event EventHandler NewProjectRequested;
        public event EventHandler<ProjectAddedEventArgs> ProjectAdded;

        #endregion

        #region Properties

        public DateTime ProjectCreationDate
        {
            get
            {
                return _projectCreationDate;
            }
            private set
            {
                _projectCreationDate = value;
            }
        }

        public ProjectManager CurrentProjectManager
        {
            get
            {
                return _currentProjectManager;
            }
            private set
            {
                _currentProjectManager = value;
            }
        }

        public bool DataSuccessFullyLoaded
        {
            get
            {
                return _dataSuccessfullyLoaded;
            }
            private set
            {
                _dataSuccessfullyLoaded = value;
            }
        }

        /// <summary>
        /// The open projects in the order of their ids, which is the order of their tabs.
        /// </summary>
        public List<ProjectManager> Projects => GetProjectIds().Select(GetProjectManager).ToList();

        /// <summary>
        /// True when the last AddOpenedProject could not open its file, or opened it with invalid
        /// engines.
        /// </summary>
        public bool HasProjectLoadingError { get; private set; }

        /// <summary>
        /// The file path of the project last closed or saved with a prompt.
        /// </summary>
        public string ProjectNotation { get; set; }

        public int Version { get; set; }

        /// <summary>
        /// The computation state of all projects.
        /// </summary>
        public ApplicationManager CalculationResults => this;

        public bool IsComputationComplete => !AnyComputationsNeeded();

        /// <summary>
        /// The standard constant speed rating [%] given to new projects.
        /// </summary>
        public double StandardCsr { get; set; } = 85;

        /// <summary>
        /// The standard part loads [%] given to new projects.
        /// </summary>
        public List<double> StandardPartloads { get; set; } = new List<double>(ViewController.ConditionsController.StandardPartloadValues);

        /// <summary>
        /// The state the last computation run of the projects reached.
        /// </summary>
        public CalculationStates CalculationState { get; private set; }

        /// <summary>
        /// True while the overview of the computed models is to be shown (more than one project).
        /// </summary>
        public bool ModelAnalysisOverviewShown { get; private set; }

        /// <summary>
        /// The link to an application creating action points; none works with this program.
        /// </summary>
        public ActionPointCommunicator ActionPointCommunicator { get; set; }

        public LogEntityPerformanceIndicators CurrentLogEntityPerformanceIndicators { get; set; }

        public List<LogEntityPerformanceIndicators> LogEntityPerformanceIndicatorsCollection { get; set; }
        #endregion

        #region CTOR

        public ApplicationManager()
        {
        }

        /// <summary>
        /// The one application manager; MainWindow loads its engine data (LoadDataAsync) at start.
        /// </summary>
        public static ApplicationManager GetApplicationManager()
        {
            return _applicationManager ?? (_applicationManager = new ApplicationManager());
        }

        #endregion
        #region Public Methods
        /// <summary>
        /// Load all needed data from EngineDesign.xml
        /// </summary>
        public void LoadDataAsync()
        {
            BackgroundWorker worker = new BackgroundWorker();
            // Without this, ReportProgress throws InvalidOperationException inside the loader.
            worker.WorkerReportsProgress = true;
            worker.DoWork += (sender, args) =>
            {
                // args is passed through so the loader can report a result through this worker;
                // the progress the pool reports for each repository goes through it too.
                EventHandler<ProgressChangedEventArgs> reportProgress = (pool, progress) => worker.ReportProgress(progress.ProgressPercentage);
                _repositoryPool.LoadDataProgressChanged += reportProgress;
                _repositoryPool.LoadEngineDesignData(args);
                _repositoryPool.LoadDataProgressChanged -= reportProgress;
            };

            worker.RunWorkerCompleted += Loaded;

            worker.ProgressChanged += (a, b) =>
            {
                // When started from the UI thread, ProgressChanged is raised back on that thread,
                // so handlers can touch bound objects.
                OnLoadDataIntoPoolProgressChanged(b);
            };

            worker.RunWorkerAsync();

        }

        /// <summary>
        /// Load all needed data from EngineDesign.xml
        /// </summary>
        public void LoadData(string xmlDirectoryPath = null)
        {
            if (string.IsNullOrWhiteSpace(xmlDirectoryPath))
            {
                _repositoryPool.LoadEngineDesignData();
            }
            else
            {
                _repositoryPool.LoadEngineDesignData(xmlDirectoryPath);
            }

            // The flag is only set if loading returned without throwing.
            _dataSuccessfullyLoaded = true;
        }

        /// <summary>
        /// Creating a new project in the background
        /// </summary>
        public void NewProjectAsync(double csr, List<double> partloads)
        {
            BackgroundWorker worker = new BackgroundWorker();

            worker.DoWork += (sender, args) =>
            {
                this.NewProject(csr, partloads);
            };

            // This is raised only after NewProject has finished. An exception from NewProject
            // arrives here in args.Error, and the event is still raised.
            worker.RunWorkerCompleted += (sender, args) =>
            {
                OnNewProjectRequested(args);
            };

            worker.RunWorkerAsync();

        }

        /// <summary>
        /// Creating a new project
        /// </summary>
        public ProjectManager NewProject(double csr, List<double> partloads)
        {
            //get the project id for the new project manager
            int projectIdForManager = (_projectManagers.Count > 0 ? _projectManagers.Keys.Max() + 1 : 0);

            // The id above is one past the largest key, not a count. Keys {0, 1, 3} give 4, an
            // empty dictionary gives 0, and removing the highest id lets that id be handed out
            // again.
            var projectManager = new ProjectManager(projectIdForManager, csr, partloads);

            projectManager.NewProject();

            _projectCreationDate = DateTime.Now;

            _projectManagers.Add(projectIdForManager, projectManager);

            //set the current project manager
            _currentProjectManager = projectManager;
            _lastProjectId = projectIdForManager;

            return projectManager;
        }

        /// <summary>
        /// Opening an existing project
        /// </summary>
        public void OpenProject(string filePath, double csr, List<double> partloads)
        {
            BackgroundWorker worker = new BackgroundWorker();

            worker.DoWork += (sender, args) =>
            {
                AddProjectFromFile(filePath, csr, partloads);
            };

            worker.RunWorkerCompleted += (sender, args) =>
            {
                if (args.Error == null)
                {
                    OnProjectAdded(new ProjectAddedEventArgs(_currentProjectManager));
                }
            };

            worker.RunWorkerAsync();

        }

        /// <summary>
        /// Creates a new project with the standard CSR and part loads and makes it current.
        /// </summary>
        public ProjectManager AddNewProject()
        {
            return NewProject(StandardCsr, StandardPartloads);
        }

        /// <summary>
        /// Opens a project file and makes it current. Returns null when the file is already open
        /// or can not be read; sets HasProjectLoadingError when it can not be read, or when some
        /// of its engines are invalid (see ProjectManager.InvalidProjectModules).
        /// </summary>
        public ProjectManager AddOpenedProject(string filePath)
        {
            HasProjectLoadingError = false;
            if (ProjectPathInUse(filePath))
            {
                return null;
            }

            try
            {
                var projectManager = AddProjectFromFile(filePath, StandardCsr, StandardPartloads);
                HasProjectLoadingError = projectManager.InvalidProjectModules.Count > 0;
                return projectManager;
            }
            catch (Exception)
            {
                HasProjectLoadingError = true;
                return null;
            }
        }

        /// <summary>
        /// Closes the current project; the last remaining project becomes current.
        /// </summary>
        public bool RemoveProject()
        {
            return CurrentProjectManager != null && RemoveProject(CurrentProjectManager);
        }

        /// <summary>
        /// Closes the project at the given position of Projects (its tab index).
        /// </summary>
        public bool RemoveProject(int tabIndex)
        {
            return RemoveProject(GetProjectManager(GetProjectIds()[tabIndex]));
        }

        public bool RemoveProject(ProjectManager projectManager)
        {
            var removed = RemoveProjectManager(projectManager.ProjectId);
            if (CurrentProjectManager == projectManager)
            {
                CurrentProjectManager = Projects.LastOrDefault();
            }

            return removed;
        }

        /// <summary>
        /// Writes the project to its file.
        /// </summary>
        /// <param name="projectManager">The project.</param>
        /// <param name="updateLastOpenedTime">Stamps the project with the current time first.</param>
        public void SaveProject(ProjectManager projectManager, bool updateLastOpenedTime)
        {
            if (updateLastOpenedTime)
            {
                projectManager.LastOpenedTime = DateTime.Now;
            }

            projectManager.Save();
        }

        /// <summary>
        /// Computes every engine of every project that is not computed since its last change.
        /// </summary>
        public void RecomputeAllModels()
        {
            foreach (var engineManager in _projectManagers.Values.SelectMany(pm => pm.EngineManagers).Where(em => em.RunSimulationCompleted == false).ToList())
            {
                engineManager.ComputeAll();
            }
        }

        public bool AnyComputationsNeeded()
        {
            // Returns true if any engine manager of any open project has not completed its
            // simulation. With no projects it returns false.
            return _projectManagers.Any(item => item.Value.EngineManagers.Any(em => em.RunSimulationCompleted == false));
        }

        public ProjectManager DuplicateProjectManagerAndAdd(ProjectManager projectManager)
        {
            // The project is copied by serializing it to XML and parsing it back. Newlines are
            // removed before parsing the indented output.
            var nowString = XElement.Parse(Serialize<ProjectManager>(projectManager).Replace(System.Environment.NewLine, String.Empty));

            //get the project id for the new project manager
            int projectIdForManager = (_projectManagers.Count > 0 ? _projectManagers.Keys.Max() + 1 : 0);

            // The copy gets no FilePath, so ProjectPathInUse never matches it. It does not become
            // the current project manager.
            var newProjectManager = new ProjectManager(projectIdForManager, projectManager.ConstantSpeedRating, projectManager.Partloads)
            {
                XmlDocument = nowString
            };
            _projectCreationDate = DateTime.Now;

            _projectManagers.Add(projectIdForManager, newProjectManager);

            return newProjectManager;
        }

        //Method to serialize an object to an XML-string
        public static string Serialize<T>(object item)
        {
            try
            {
                // XmlWriter writes the TextWriter's Encoding into the XML declaration. A plain
                // StringWriter would report UTF-16 there.
                using (var stringWriter = new StringWriterWithEncoding(System.Text.Encoding.UTF8))
                {
                    var xmlWriter = XmlWriter.Create(stringWriter, new XmlWriterSettings
                    {
                        Indent = true,
                        CloseOutput = true,
                    });

                    var serializer = new XmlSerializer(typeof(T));
                    serializer.Serialize(xmlWriter, item);
                    // XmlWriter buffers its output, so it must be flushed before stringWriter is
                    // read.
                    xmlWriter.Flush();

                    return stringWriter.ToString();
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        //Method To read an Object of the specified type from an xml string
        public static object XmlDeserializeFromString(string xmlString, Type type)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xmlString);
            using (StringReader textReader = new StringReader(xmlString))
            {
                using (XmlReader xmlReader = XmlReader.Create(textReader))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(type);
                    return xmlSerializer.Deserialize(xmlReader);
                }
            }
        }

        /// <summary>
        /// Removes the project manager from the Project managers.
        /// </summary>
        /// <param name="engineManagerId">Id of the project manager.</param>
        public bool RemoveProjectManager(int engineManagerId)
        {
            return _projectManagers.Remove(engineManagerId);
        }

        public bool ProjectPathInUse(string filePath)
        {
            // This is an exact, case-sensitive string comparison of paths.
            return _projectManagers.Any(engineManager => engineManager.Value.FilePath == filePath);
        }

        public ProjectManager GetProjectManager(int engineManagerId)
        {
            // This throws KeyNotFoundException for an id that is not open.
            return _projectManagers[engineManagerId];
        }

        public List<int> GetProjectIds()
        {
            // The list is ordered by dictionary key, but it returns each manager's ProjectId.
            return _projectManagers.OrderBy(e => e.Key).Select(p => p.Value.ProjectId).ToList();
        }

        /// <summary>
        /// Changes the active project manager.
        /// </summary>
        /// <param name="projectManager">The project manager.</param>
        public void ChangeActiveProjectManager(ProjectManager projectManager)
        {
            this.CurrentProjectManager = projectManager;
        }

        /// <summary>
        /// Sets new standard partloads.
        /// </summary>
        /// <param name="partloads">The part loads.</param>
        public void ChangeStandardPartloads(List<double> partloads)
        {
            // This changes only the current project. It throws NullReferenceException before any
            // project is current.
            CurrentProjectManager.Partloads = partloads;
        }

        public bool AnyUnsavedChangesExits()
        {
            foreach (var projectManger in _projectManagers)
            {
                if (projectManger.Value.ComputationsNeeded)
                {
                    // New or read-only projects with pending computations count as unsaved without
                    // comparing XML.
                    if (projectManger.Value.IsNew || projectManger.Value.ReadOnly)
                    {
                        return true;
                    }
                    else
                    {
                        // Projects whose ComputationsNeeded is false are never reported here,
                        // unlike in HasUnsavedChanges, which always compares.
                        if (projectManger.Value.XmlDocument.ToString() != projectManger.Value.XmlDocumentCompare().ToString())
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether [contains unsaved changes] [the specified engine manager id].
        /// </summary>
        /// <param name="engineManagerId">Id of the project manager.</param>
        public bool HasUnsavedChanges(int engineManagerId)
        {
            // This throws KeyNotFoundException for an id that is not open.
            var projectManager = _projectManagers[engineManagerId];

            // Otherwise the result depends only on comparing the file state with the local state.
            if (projectManager.ComputationsNeeded && (projectManager.IsNew || projectManager.ReadOnly))
            {
                return true;
            }

            return !projectManager.CompareFileProjectManagerAndLocalProjectManager();
        }

        #region InputSelection (caller might be different per cylinder Cylinder, asking for "SelectedBore")
        /// <summary>
        /// Return dummy IInputSelection to ensure binding is at least persistent.
        /// </summary>
        public IInputSelection GetDummyInputSelection()
        {
            var inputSelection = new InputSelection();

            // Each cylinder gets the first piston rod and the first bore. First throws
            // InvalidOperationException if either list is empty.
            foreach (var cylinder in CurrentProjectManager.Engine.Cylinders)
            {
                inputSelection.SelectedPistonRod.Add(cylinder, new OptionItem<PistonRodCombination>(CurrentProjectManager.Engine.PistonRods.First()));
                inputSelection.SelectedBore.Add(cylinder, new OptionItem<Bore>(CurrentProjectManager.Engine.Bores.First()));
            }

            return inputSelection;
        }
        #endregion

        public void AddState(CalculationStates state)
        {
            CalculationState = state;
        }

        public void AddModelAnalysisOverview()
        {
            ModelAnalysisOverviewShown = true;
        }

        public void ClearModelAnalysisOverview()
        {
            ModelAnalysisOverviewShown = false;
        }

        public IEnumerable<TurboCharger> GetAllTurbochargers()
        {
            // The results are copied into a list, so callers get a snapshot of the pool at this
            // moment.
            return _repositoryPool.AllTurbochargers.ToList();
        }

        public IEnumerable<ScavengeAirCooler> GetAllScavengeAirCoolers()
        {
            return _repositoryPool.AllScavengeAirCoolers.ToList();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads a project file into a new project manager and makes it current.
        /// </summary>
        private ProjectManager AddProjectFromFile(string filePath, double csr, List<double> partloads)
        {
            //set the xDocument for the Project Manager

            //get the project id for the new project manager
            int projectIdForManager = (_projectManagers.Count > 0 ? _projectManagers.Keys.Max() + 1 : 0);

            // The id here is chosen one past the largest key, as in NewProject.
            var projectManager = new ProjectManager(projectIdForManager, csr, partloads)
            {
                XmlDocument = XElement.Load(filePath),
                FilePath = filePath,
                ReadOnly = ((File.GetAttributes(filePath).ToString().Contains("ReadOnly"))) ? true : false
            };

            _projectManagers.Add(projectIdForManager, projectManager);

            //set the current project manager
            _currentProjectManager = projectManager;

            _lastProjectId = projectIdForManager;
            // For an opened file the creation date is taken from the project's LastOpenedTime
            // rather than the current time.
            _projectCreationDate = _currentProjectManager.LastOpenedTime;
            return projectManager;
        }

        private void Loaded(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted is also raised when DoWork threw. The flag is set only when no
            // exception occurred; otherwise the exception is in e.Error.
            _dataSuccessfullyLoaded = e.Error == null && !e.Cancelled;
            OnLoadDataIntoDataPoolCompleted(e);
        }

        private int GetProjectIdForProjectManager()
        {
            lock (new object())
            {
                return ++_lastProjectId;
            }
        }

        private void OnLoadDataIntoDataPoolCompleted(RunWorkerCompletedEventArgs e)
        {
            LoadDataIntoDataPoolCompleted?.Invoke(this, e);
        }

        private void OnLoadDataIntoPoolProgressChanged(ProgressChangedEventArgs e)
        {
            LoadDataIntoPoolProgressChanged?.Invoke(this, e);
        }

        private void OnNewProjectRequested(EventArgs e)
        {
            NewProjectRequested?.Invoke(this, e);
        }

        private void OnProjectAdded(ProjectAddedEventArgs e)
        {
            ProjectAdded?.Invoke(this, e);
        }

        #endregion
    }

    public class ProjectAddedEventArgs : EventArgs
    {
        public ProjectManager ProjectManager { get; private set; }

        public ProjectAddedEventArgs(ProjectManager projectManager)
        {
            ProjectManager = projectManager;
        }
    }
}
