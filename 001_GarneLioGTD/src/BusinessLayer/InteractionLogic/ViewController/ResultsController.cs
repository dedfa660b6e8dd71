using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.Computation;
using GarneLio.GTD.BusinessLayer.InteractionLogic.Providers;
using GarneLio.GTD.BusinessLayer.Logging;
using GarneLio.GTD.Common.Constants;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.Common.Units;
using GarneLio.GTD.DataAccessLayer;
using GarneLio.GTD.Tools.Messaging;
using InputSelection = GarneLio.GTD.BusinessLayer.Common.InputSelection;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// The ResultsController class is responsible for controlling the view. It manages the interactions between 
    /// the different Providers and the user interface, allowing the user to interact with the Computation and the results.
    /// </summary>
    public sealed class ResultsController : BaseController
    {
        /// <summary>
        /// Runs the asynchronous computation.
        /// </summary>
        private readonly BackgroundWorker _calculationExecutor;

        /// <summary>
        /// The context of the thread that built the controller; without one, the calling thread.
        /// </summary>
        private readonly SynchronizationContext _viewContext = SynchronizationContext.Current ?? new SynchronizationContext();

        public ResultsController(InputSelection inputSelection, RepositoryPool dataRepositoryPool)
            : base(inputSelection, dataRepositoryPool)
        {
            _calculationExecutor = new BackgroundWorker();
            _calculationExecutor.DoWork += CalculationExecutorOnDoWork;
            _calculationExecutor.RunWorkerCompleted += CalculationExecutorOnRunWorkerCompleted;
            ComputationFinished += OnComputationFinished;
            InputSelection.ProjectPreferencesChanged += OnResultsNonComputationDataChanged;
            InputSelection.Changed += (sender, args) => ComputationNeeded = true;
        }

        /// <summary>
        /// Occurs when a computation ended with an error or without results.
        /// </summary>
        public event EventHandler CalculationFailed;

        /// <summary>
        /// Gets a value indicating whether the view needs to trigger a computation to update the <see cref="Results"/>.
        /// </summary>
        public bool ComputationNeeded { get; private set; } = true;
        public bool IsComputing => _calculationExecutor.IsBusy;

        /// <summary>
        /// Gets the results provider.
        /// </summary>
        public Results Results { get; private set; }

        /// <summary>
        /// Occurs when results computation has finished.
        /// </summary>
        public event EventHandler<RunWorkerCompletedEventArgs> ComputationFinished;

        /// <summary>
        /// Raises the <see cref="ComputationFinished"/> event.
        /// </summary>
        /// <param name="e">The <see cref="RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private void OnComputationFinished(RunWorkerCompletedEventArgs e) => ComputationFinished?.Invoke(this, e);

        /// <summary>
        /// Raises the <see cref="ResultsNonComputationDataChanged"/> event.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnResultsNonComputationDataChanged(EventArgs e)
        {
            ResultsNonComputationDataChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Occurs when the results are changed without a new computation.
        /// </summary>
        public event EventHandler ResultsNonComputationDataChanged;

        /// <summary>
        /// Occurs when the PDF export should be triggered.
        /// </summary>
        public event EventHandler<RequestFileExportEventArgs> RequestPdfExport;

        /// <summary>
        /// Raises the <see cref="RequestPdfExport"/> event.
        /// </summary>
        /// <param name="e">The <see cref="RequestFileExportEventArgs"/> instance containing the event data.</param>
        private void OnRequestPdfExport(RequestFileExportEventArgs e) => RequestPdfExport?.Invoke(this, e);

        /// <summary>
        /// Occurs when the XLSX export should be triggered.
        /// </summary>
        public event EventHandler<RequestFileExportEventArgs> RequestXlsxExport;

        /// <summary>
        /// Raises the <see cref="RequestXlsxExport"/> event.
        /// </summary>
        /// <param name="e">The <see cref="RequestFileExportEventArgs"/> instance containing the event data.</param>
        private void OnRequestXlsxExport(RequestFileExportEventArgs e) => RequestXlsxExport?.Invoke(this, e);

        /// <summary>
        /// Occurs when the XML export should be triggered.
        /// </summary>
        public event EventHandler<RequestFileExportEventArgs> RequestXmlExport;

        /// <summary>
        /// Raises the <see cref="RequestXmlExport"/> event.
        /// </summary>
        /// <param name="e">The <see cref="RequestFileExportEventArgs"/> instance containing the event data.</param>
        private void OnRequestXmlExport(RequestFileExportEventArgs e) => RequestXmlExport?.Invoke(this, e);

        /// <summary>
        /// Starts the computation asynchronously.
        /// </summary>
        public void StartComputationAsync()
        {
            // The input selection is handed to the worker as its argument; the result is stored in
            // the completed handler, not here.
            _calculationExecutor.RunWorkerAsync(InputSelection);
        }

        /// <summary>
        /// Computes synchronously and finishes as the asynchronous computation does (Calculate all):
        /// the results are kept and ComputationFinished is raised on the thread that built the
        /// controller, the views' thread.
        /// </summary>
        public Results ComputeAndKeepResults()
        {
            var results = StartComputation();
            _viewContext.Send(state => CalculationExecutorOnRunWorkerCompleted(this, new RunWorkerCompletedEventArgs(results, null, false)), null);
            return results;
        }

        /// <summary>
        /// Starts the computation synchronously.
        /// </summary>
        public Results StartComputation()
        {
            // Unlike the asynchronous path, this does not assign Results; the caller gets the
            // results as the return value.
            return new Engine(InputSelection).StartCalculation();
        }

        /// <summary>
        /// a) Starts the computation synchronously.
        /// OR
        /// b) Uses the given <paramref name="inputSelection"/> to start the computation synchronously.
        /// </summary>
        public Results StartComputation(InputSelection inputSelection)
        {
            // The given selection is used as is, not the controller's own.
            return new Engine(inputSelection).StartCalculation();
        }

        /// <summary>
        /// Generates the ESPM test output.
        /// </summary>
        /// <param name="ratingFieldPoints">The rating field points.</param>
        /// <param name="partloads">The part loads.</param>
        /// <param name="mode">The mode.</param>
        /// <param name="conditionType">Type of the condition.</param>
        /// <param name="filePath">The file path.</param>
        /// <param name="inputSelection">The input selection.</param>
        /// <param name="useOriginalPoints">if set to <c>true</c> [use original points].</param>
        public void GenerateEspmTestOutput(ObservableCollection<RatingFieldPoint> ratingFieldPoints, List<double> partloads,
            EngineMode mode, ConditionType conditionType, string filePath, IInputSelection inputSelection, bool useOriginalPoints)
        {
            // Works on the copy from DeepCopy, so the mode flags set below are not written to the
            // caller's selection.
            var inputSelectionEspm = inputSelection.DeepCopy();
            // These three are switched off for every test output, whatever the mode.
            inputSelectionEspm.EspmSelected = false;
            inputSelectionEspm.ScavAirInCooler = false;
            inputSelectionEspm.CharAirInCooler = false;
            // Every mode sets all five flags and the exhaust temperature limit. Only TcAuxMax and
            // TcAuxPtoMax raise the limit from 350 to 520 °C and set EspmOnlyMaxExhaustTemp.
            switch (mode)
            {
                case EngineMode.Tc:
                // Modes without their own case get the plain Tc settings.
                default:
                    inputSelectionEspm.PtoSelected = false;
                    inputSelectionEspm.HighLowCtrlAtPtoSelected = false;
                    inputSelectionEspm.Auxblowers = false;
                    inputSelectionEspm.EspmOnlyMaxExhaustTemp = false;
                    inputSelectionEspm.EspmIgnoreRestrictedAreaPoints = false;
                    inputSelectionEspm.MaxExhaustGasTemperature = new ValueWithUnit(Converter.ConvertToSi(UnitsOfMeasure.DegCelsius, 350), UnitsOfMeasure.DegCelsius);
                    break;
                // PTO modes differ from their Max variants only in HighLowCtrlAtPtoSelected: on
                // for the base mode, off for Max.
                case EngineMode.TcPto:
                    inputSelectionEspm.PtoSelected = true;
                    inputSelectionEspm.HighLowCtrlAtPtoSelected = true;
                    inputSelectionEspm.Auxblowers = false;
                    inputSelectionEspm.EspmOnlyMaxExhaustTemp = false;
                    inputSelectionEspm.EspmIgnoreRestrictedAreaPoints = false;
                    inputSelectionEspm.MaxExhaustGasTemperature = new ValueWithUnit(Converter.ConvertToSi(UnitsOfMeasure.DegCelsius, 350), UnitsOfMeasure.DegCelsius);
                    break;
                case EngineMode.TcPtoMax:
                    inputSelectionEspm.PtoSelected = true;
                    inputSelectionEspm.HighLowCtrlAtPtoSelected = false;
                    inputSelectionEspm.Auxblowers = false;
                    inputSelectionEspm.EspmOnlyMaxExhaustTemp = false;
                    inputSelectionEspm.EspmIgnoreRestrictedAreaPoints = false;
                    inputSelectionEspm.MaxExhaustGasTemperature = new ValueWithUnit(Converter.ConvertToSi(UnitsOfMeasure.DegCelsius, 350), UnitsOfMeasure.DegCelsius);
                    break;
                case EngineMode.TcAux:
                    inputSelectionEspm.PtoSelected = false;
                    inputSelectionEspm.HighLowCtrlAtPtoSelected = false;
                    inputSelectionEspm.Auxblowers = true;
                    inputSelectionEspm.EspmOnlyMaxExhaustTemp = false;
                    inputSelectionEspm.EspmIgnoreRestrictedAreaPoints = false;
                    inputSelectionEspm.MaxExhaustGasTemperature = new ValueWithUnit(Converter.ConvertToSi(UnitsOfMeasure.DegCelsius, 350), UnitsOfMeasure.DegCelsius);
                    break;
                case EngineMode.TcAuxMax:
                    inputSelectionEspm.PtoSelected = false;
                    inputSelectionEspm.HighLowCtrlAtPtoSelected = false;
                    inputSelectionEspm.Auxblowers = true;
                    inputSelectionEspm.EspmOnlyMaxExhaustTemp = true;
                    inputSelectionEspm.EspmIgnoreRestrictedAreaPoints = false;
                    inputSelectionEspm.MaxExhaustGasTemperature = new ValueWithUnit(Converter.ConvertToSi(UnitsOfMeasure.DegCelsius, 520), UnitsOfMeasure.DegCelsius);
                    break;
                case EngineMode.TcAuxPto:
                    inputSelectionEspm.PtoSelected = true;
                    inputSelectionEspm.HighLowCtrlAtPtoSelected = true;
                    inputSelectionEspm.Auxblowers = true;
                    inputSelectionEspm.EspmOnlyMaxExhaustTemp = false;
                    inputSelectionEspm.EspmIgnoreRestrictedAreaPoints = false;
                    inputSelectionEspm.MaxExhaustGasTemperature = new ValueWithUnit(Converter.ConvertToSi(UnitsOfMeasure.DegCelsius, 350), UnitsOfMeasure.DegCelsius);
                    break;
                case EngineMode.TcAuxPtoMax:
                    inputSelectionEspm.PtoSelected = true;
                    inputSelectionEspm.HighLowCtrlAtPtoSelected = false;
                    inputSelectionEspm.Auxblowers = true;
                    inputSelectionEspm.EspmOnlyMaxExhaustTemp = true;
                    inputSelectionEspm.EspmIgnoreRestrictedAreaPoints = false;
                    inputSelectionEspm.MaxExhaustGasTemperature = new ValueWithUnit(Converter.ConvertToSi(UnitsOfMeasure.DegCelsius, 520), UnitsOfMeasure.DegCelsius);
                    break;
            }

            // The same copy is reused for every point; speed and mean effective pressure are
            // overwritten each pass. An empty collection writes no file.
            foreach (var ratingPoint in ratingFieldPoints)
            {
                inputSelectionEspm.Speed = new ValueWithUnit(Converter.ConvertToSi(UnitsOfMeasure.Rpm, ratingPoint.Speed), UnitsOfMeasure.Rpm);
                // Speed is given in rpm, while mean effective pressure is already in SI and shown in bar.
                inputSelectionEspm.MeanEffPressure = new ValueWithUnit(ratingPoint.MeanEffectivePressure, UnitsOfMeasure.Bar);
                // Ambient condition
                inputSelectionEspm.AmbientCondition = conditionType;
                // Partloads
                if (partloads.Count > 1)
                {
                    // slow down expanded point: multiple test outputs {0 - 100] %
                    TxtCreator.WriteEspmFile(partloads, inputSelectionEspm, useOriginalPoints, filePath);
                }
                else
                {
                    // slow down main point: one test output
                    TxtCreator.WriteEspmFile(null, inputSelectionEspm, useOriginalPoints, filePath);
                }
            }
        }

        /// <summary>
        /// Generates the complete output.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="condition">The condition.</param>
        public void GenerateCompleteOutput(string filePath, ConditionType condition)
        {
            // When condition is the enum's default value, both ISO and tropical conditions are
            // exported instead of that single value.
            var conditionTypes = new[] { condition };
            if (condition == default(ConditionType))
                conditionTypes = new[] { ConditionType.Iso, ConditionType.Tropical };

            // One workbook per handled mode and condition, e.g. seven handled modes times two
            // conditions gives 14 runs and 14 files.
            var engineModes = Enum.GetValues(typeof(EngineMode)).Cast<EngineMode>();
            foreach (var engineMode in engineModes)
            {
                foreach (var conditionType in conditionTypes)
                {
                    // A new input selection per run keeps flags set for the previous mode out of
                    // this one.
                    var inputSelection = InputSelection.DeepCopy();
                    // The name is filePath + designation + mode + condition without spaces +
                    // .xlsx, e.g. folder\ + designation + "TcPto" + "Iso" + ".xlsx".
                    // filePath is joined without a separator, so it must end in one.
                    var selectedFilter = filePath + inputSelection.ProjectGuideIdentification.Designation;
                    const string ending = ".xlsx";
                    var match = selectedFilter + engineMode + conditionType.ToString().Replace(" ", "") + ending;
                    inputSelection.AmbientCondition = conditionType;
                    // Only the PTO, high/low control and aux blower flags are set; the exhaust
                    // temperature limit and EspmOnlyMaxExhaustTemp keep their values from the
                    // input selection.
                    switch (engineMode)
                    {
                        case EngineMode.Tc:
                            inputSelection.PtoSelected = false;
                            inputSelection.HighLowCtrlAtPtoSelected = false;
                            inputSelection.Auxblowers = false;
                            break;
                        case EngineMode.TcPto:
                            inputSelection.PtoSelected = true;
                            inputSelection.HighLowCtrlAtPtoSelected = true;
                            inputSelection.Auxblowers = false;
                            break;
                        case EngineMode.TcPtoMax:
                            inputSelection.PtoSelected = true;
                            inputSelection.HighLowCtrlAtPtoSelected = false;
                            inputSelection.Auxblowers = false;
                            break;
                        case EngineMode.TcAux:
                            inputSelection.PtoSelected = false;
                            inputSelection.HighLowCtrlAtPtoSelected = false;
                            inputSelection.Auxblowers = true;
                            break;
                        // TcAuxMax gets the same flags as TcAux in this export.
                        case EngineMode.TcAuxMax:
                            inputSelection.PtoSelected = false;
                            inputSelection.HighLowCtrlAtPtoSelected = false;
                            inputSelection.Auxblowers = true;
                            break;
                        case EngineMode.TcAuxPto:
                            inputSelection.PtoSelected = true;
                            inputSelection.HighLowCtrlAtPtoSelected = true;
                            inputSelection.Auxblowers = true;
                            break;
                        case EngineMode.TcAuxPtoMax:
                            inputSelection.PtoSelected = true;
                            inputSelection.HighLowCtrlAtPtoSelected = false;
                            inputSelection.Auxblowers = true;
                            break;
                        // Enum values not listed above produce no file.
                        default:
                            continue;
                    }

                    // Results is overwritten on each pass and the export request is raised right
                    // after, while Results still holds this run; after the loops it holds the last
                    // mode and condition.
                    Results = new Engine(inputSelection).StartCalculation();
                    // Passing false makes OpenFileAfterExport false for every generated workbook.
                    ExportResultsToXlsx(match, false);
                }
            }
        }

        /// <summary>
        /// Exports the results to PDF.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="showPagesFlags">The show pages flags.</param>
        /// <param name="simplified">if set to <c>true</c> [simplified].</param>
        public void ExportResultsToPdf(string filePath, Dictionary<string, bool> showPagesFlags, bool simplified)
        {
            // Only raises the event; the file is written by the subscribers, and without a
            // subscriber nothing is exported.
            OnRequestPdfExport(new RequestFileExportEventArgs(filePath, showPagesFlags, simplified));
        }

        /// <summary>
        /// Exports the results to XLSX.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="openExcelFile">if set to <c>true</c> [open excel file].</param>
        public void ExportResultsToXlsx(string filePath, bool openExcelFile = true)
        {
            // Spreadsheets get no page flags and no simplified output; opening afterwards is on
            // unless the caller passes false.
            OnRequestXlsxExport(new RequestFileExportEventArgs(filePath, new Dictionary<string, bool>(), false, openExcelFile));
        }

        /// <summary>
        /// Exports the results to XML.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public void ExportResultsToXml(string filePath)
        {
            // XML export uses the argument defaults: not simplified, OpenFileAfterExport true.
            OnRequestXmlExport(new RequestFileExportEventArgs(filePath, new Dictionary<string, bool>()));
        }

        #region Getter

        /// <summary>
        /// Gets all engine modes
        /// </summary>
        /// <returns>The list of all engine modes</returns>
        public List<EngineModeItem> GetModes()
        {
            return InputSelection.Engine.ModeItems;
        }

        /// <summary>
        /// Gets all condition types.
        /// </summary>
        /// <returns>The list of all condition types</returns>
        public List<AmbientCondition> GetConditionTypes()
        {
            // Conditions whose Category is "IgnoredByGTD" are not offered.
            return InputSelection.Conditions.Where(item => item.Category != "IgnoredByGTD").ToList();
        }

        /// <summary>
        /// Gets all part loads.
        /// </summary>
        /// <returns>List of the available part loads</returns>
        public List<double> GetPartLoads()
        {
            return InputSelection.PartLoadCurve;
        }

        /// <summary>
        /// Gets the tuning.
        /// </summary>
        /// <returns>The tuning</returns>
        public EngineSpecification GetTuning()
        {
            // The tuning is the first specification of the engine.
            return InputSelection.Engine.Specification.First();
        }

        /// <summary>
        /// Gets the options.
        /// </summary>
        /// <returns>The selected options</returns>
        public List<EngineSpecification> GetOptions()
        {
            return InputSelection.Engine.Specification;
        }

        /// <summary>
        /// Gets the waste heat information.
        /// </summary>
        /// <returns>The waste heat recovery info</returns>
        public WasteHeatRecoveryInfo GetWasteHeatInfo()
        {
            return InputSelection.WasteHeatRecoveryInfo;
        }

        /// <summary>
        /// Checks if cooling system has separate HT.
        /// </summary>
        /// <returns><c>true</c> if the cooling system has separate HT; <c>false</c> otherwise.</returns>
        public bool HasCoolingSystemSeparateHt()
        {
            return InputSelection.CoolingSystem?.SeparateHt == true;
        }

        /// <summary>
        /// Checks if cooling system has separate liner cooling.
        /// </summary>
        /// <returns><c>true</c> if the cooling system has separate liner cooling; <c>false</c> otherwise.</returns>
        public bool HasCoolingSystemSeparateLinerCooling()
        {
            return InputSelection.CoolingSystem?.SeparateLinerCooling == true;
        }

        /// <summary>
        /// Determines whether [is lubricating oil system inclusive pump].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is lubricating oil system inclusive pump]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsLubricatingOilSystemInclusivePump()
        {
            return InputSelection.LubricatingOilSystem?.InclusiveCrPump == true;
        }

        /// <summary>
        /// Determines whether [is fuel oil system with hfo].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is fuel oil system with hfo]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsFuelOilSystemWithHfo()
        {
            return InputSelection.FuelOilInfo?.HfoAvailable == true;
        }

        #endregion // Getter

        #region Cleaner

        /// <summary>
        /// Removes excess files from the results export.
        /// </summary>
        public void Dispose()
        {
            InputSelection.ProjectPreferencesChanged -= OnResultsNonComputationDataChanged;
            base.Dispose();
        }

        #endregion // Cleaner

        /// <summary>
        /// Calculates the results for the current Project Guide.
        /// </summary>
        /// <returns>The calculated results</returns>
        public Results GetResults()
        {
            // Runs synchronously and does not store the outcome in Results.
            return new Engine(InputSelection).StartCalculation();
        }

        /// <summary>
        /// Results calculation finished, raise event and save the results.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalculationExecutorOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed run or a null result leaves the previous Results in place;
            // ComputationFinished is raised in both cases.
            if (e.Error == null && e.Result != null)
            {
                Results = (Results)e.Result;
                GtdMessenger.Main("Computation sucessfully finished", MessageType.Information);
            }
            else
            {
                GtdMessenger.Main("No Results could be produced", MessageType.Warning);
                CalculationFailed?.Invoke(this, EventArgs.Empty);
            }

            OnComputationFinished(e);
        }

        /// <summary>
        /// Calculation for the current set of inputs following a non-computational number change.
        /// </summary>
        private void CalculationExecutorOnDoWork(object sender, DoWorkEventArgs e)
        {
            //Do Computation and give out the result to the display
            if (e.Argument == null)
            {
                // A null argument means the controller's own input selection.
                e.Result = new Engine(InputSelection).StartCalculation();
            }
            else
            {
                // Any non-null argument must be an InputSelection, or the cast throws.
                e.Result = new Engine((InputSelection)e.Argument).StartCalculation();
            }
        }

        /// <summary>
        /// Manage computation being done to refresh the Display accordingly
        /// </summary>
        private void OnComputationFinished(object sender, RunWorkerCompletedEventArgs args)
        {
            // Failures in this handler are only reported through GtdMessenger, not rethrown.
            try
            {
                // Execution continues after the message; the steps below still run for a null
                // result.
                if (args.Result == null)
                {
                    GtdMessenger.Main("Issue with computation. Please contact GarneLio", MessageType.Error);
                }

                // Results is replaced only when this setting is on, and then a null result also
                // sets Results to null; when off, the refresh shows the previous Results.
                if (GtdSettings.Instance.ConfigurationSettings.ShowComputationResult)
                {
                    // New results
                    Results = (Results) args.Result;
                }

                RefreshOutputsChange();
                // Cleared after every completed run, including one whose result was null or not
                // applied.
                ComputationNeeded = false;
            }
            catch (Exception exception)
            {
                GtdMessenger.Main(exception.Message, MessageType.Error);
            }
        }

        /// <summary>
        /// Tells the views that the shown results changed.
        /// </summary>
        private void RefreshOutputsChange()
        {
            OnResultsNonComputationDataChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Manage non-computation results updating
        /// </summary>
        private void OnResultsNonComputationDataChanged(object sender, EventArgs args)
        {
            try
            {
                // Recomputes only the display values, starting from the current Results. A null
                // outcome still replaces Results but skips the refresh.
                Results = new Engine(InputSelection).StartDisplayResultCalculation(Results);
                if (Results == null)
                {
                    return;
                }

                RefreshOutputsChange();
            }
            catch (Exception exception)
            {
                GtdMessenger.Main(exception.Message, MessageType.Error);
            }
        }
    }
}
