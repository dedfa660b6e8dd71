using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.BusinessLayer.Reports;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.DataAccessLayer;
using InputSelection = GarneLio.GTD.BusinessLayer.Common.InputSelection;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic
{
    /// <summary>
    /// One engine of a project: its input selection, the view controllers working on it and the
    /// results of its last computation.
    /// </summary>
    public class EngineManager
    {
        #region Private fields

        private readonly ProjectManager _projectManager;
        private readonly RepositoryPool _repositoryPool = RepositoryPool.Instance;
        private SelectionController _selectionController;
        private readonly ConditionsController _conditionsController;
        private ConfigurationController _configurationController;
        private AuxiliaryController _auxiliaryController;
        private ResultsController _resultsController;

        #endregion

        #region CTOR

        public EngineManager(ProjectManager projectManager, InputSelection inputSelection)
        {
            _projectManager = projectManager;
            InputSelection = inputSelection;
            InputSelection.Project = projectManager;
            InputSelection.Changed += (sender, args) => RunSimulationCompleted = false;
            // The conditions controller gives the project its standard conditions and part loads.
            _conditionsController = new ConditionsController(InputSelection, _repositoryPool);
        }

        #endregion

        #region Properties

        public InputSelection InputSelection { get; private set; }

        /// <summary>True once the engine is computed, until its input changes.</summary>
        public bool RunSimulationCompleted { get; private set; }

        /// <summary>The results of the last computation, kept by the results controller.</summary>
        public Results Results => ResultsController.Results;

        public SelectionController SelectionController => _selectionController ?? (_selectionController = new SelectionController(InputSelection, _repositoryPool));

        public ConditionsController ConditionsController => _conditionsController;

        public ConfigurationController ConfigurationController => _configurationController ?? (_configurationController = new ConfigurationController(InputSelection, _repositoryPool));

        public AuxiliaryController AuxiliaryController => _auxiliaryController ?? (_auxiliaryController = new AuxiliaryController(InputSelection, _repositoryPool));

        public ResultsController ResultsController
        {
            get
            {
                if (_resultsController == null)
                {
                    _resultsController = new ResultsController(InputSelection, _repositoryPool);
                    _resultsController.ComputationFinished += (sender, args) => RunSimulationCompleted = args.Error == null && args.Result != null;
                }

                return _resultsController;
            }
        }

        public int ProjectId => _projectManager.ProjectId;

        public string FilePath => _projectManager.FilePath;

        public string ProjectName => InputSelection.ProjectName;

        /// <summary>The kind of engine of the project: always a combustion engine.</summary>
        public ProjectEngineType EngineType => ProjectEngineType.CE;

        public bool IsScavengeAirCoolerInstalled => InputSelection.ScavengeAirCooler != null;

        /// <summary>The project preferences are kept in the input selection.</summary>
        public IInputSelection Preferences => InputSelection;

        /// <summary>The folder reports are written to.</summary>
        public string TargetDirectory => CreateReportCreator().BaseOutputPath;

        /// <summary>The phase of the engine data: "Preliminary" until its data is released, then "Acceptance".</summary>
        public string GTDPhase => InputSelection.EngineType.Preliminary || (InputSelection.Engine?.Preliminary ?? false) ? "Preliminary" : "Acceptance";

        /// <summary>The readings of the computed engine in its first mode other than gas.</summary>
        public List<VirtualSensor> VirtualSensors => VirtualSensor.Read(ComputedResults().ModeResults.Where(mode => mode.ModeName != EngineMode.Gas));

        /// <summary>The readings of the computed engine in gas mode; none for an engine without it.</summary>
        public List<VirtualSensor> GasSensors => VirtualSensor.Read(ComputedResults().ModeResults.Where(mode => mode.ModeName == EngineMode.Gas));

        #endregion

        #region Public Methods

        public IInputSelection GetInputSelection()
        {
            return InputSelection;
        }

        /// <summary>
        /// Computes the engine; its results controller keeps the results and tells its views.
        /// </summary>
        public Results ComputeAll()
        {
            return ResultsController.ComputeAndKeepResults();
        }

        /// <summary>
        /// Computes the engine as one of the application's projects.
        /// </summary>
        public Results Compute(ApplicationManager applicationManager)
        {
            return ComputeAll();
        }

        public string CreatePdf(string filePath, Dictionary<string, bool> showPagesFlags, bool simplified = false)
        {
            return CreateReportCreator().CreatePdf(filePath, showPagesFlags, simplified);
        }

        public string CreatePdf()
        {
            return CreateReportCreator().CreatePdf(false);
        }

        /// <summary>
        /// No page flags: the report's own default pages.
        /// </summary>
        public Dictionary<string, bool> GetPdfDefaultExportFlags()
        {
            return new Dictionary<string, bool>();
        }

        #endregion

        #region Private Methods

        private Results ComputedResults()
        {
            return RunSimulationCompleted ? Results : ComputeAll();
        }

        private ReportCreator CreateReportCreator()
        {
            var reportCreator = new ReportCreator();
            reportCreator.SetResults(Results);
            return reportCreator;
        }

        #endregion
    }
}
