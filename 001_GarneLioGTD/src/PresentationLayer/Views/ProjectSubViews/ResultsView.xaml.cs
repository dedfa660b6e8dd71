using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using GarneLio.GTD.BusinessLayer.Common.DataModels;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.BusinessLayer.Reports;
using GarneLio.GTD.BusinessLayer.Reports.Svg;
using GarneLio.GTD.Common;
using GarneLio.GTD.Common.Controls.Models;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.PresentationLayer.DataControls;
using GarneLio.GTD.PresentationLayer.ResultTables;

namespace GarneLio.GTD.PresentationLayer.Views.ProjectSubViews
{
    /// <summary>
    ///     Interaction logic for ResultsView.xaml.
    /// </summary>
    public partial class ResultsView : BaseSubView
    {
        /// <summary>
        /// Elements that depend on the selected ambient condition and are refreshed when the
        /// overview's condition selection changes.
        /// </summary>
        private readonly List<FrameworkElement> _conditionRelatedElements;

        private readonly Dictionary<EngineModeItem, List<FrameworkElement>> _engineModeRelatedElements;
        private ResultsController _resultsController;
        private ReportCreator _reportCreator;

        private readonly Border _dummyHost;
        private double _resultHeight;
        private string _selectedEquation;

        private readonly List<ThermoDynamicTable> _thermoDynamicTables;

        /// <summary>
        /// Raised only after a successful computation, once the thermodynamic properties have been
        /// computed for every result.
        /// </summary>
        public event EventHandler ComputationFinished;

        /// <summary>
        ///     Constructor.
        /// </summary>
        public ResultsView(ResultsController resultsController)
        {
            InitializeComponent();

            _resultsController = resultsController;
            _reportCreator = new ReportCreator();

            // The controller's export requests are written by the report creator.
            _resultsController.RequestPdfExport += (s, e) => _reportCreator.CreatePdf(e.FilePath, e.ShowPagesFlags, e.SimplifiedOutput);
            _resultsController.RequestXlsxExport += (s, e) => _reportCreator.CreateXlsx(e.FilePath, e.OpenFileAfterExport);
            _resultsController.RequestXmlExport += (s, e) => _reportCreator.CreateXml(e.FilePath);

            _selectedEquation = "L4.4";

            _conditionRelatedElements = new List<FrameworkElement>();
            _engineModeRelatedElements = new Dictionary<EngineModeItem, List<FrameworkElement>>();
            _thermoDynamicTables = new List<ThermoDynamicTable>();

            _resultHeight = ActualHeight - ResultStack.Margin.Top;

            _resultsController.ComputationFinished += OnComputationFinished;
            // The handler is anonymous and no reference is kept, so it cannot be detached with -=.
            _resultsController.CalculationFailed += (_, _) =>
            {
                ContentGrid.Visibility = Visibility.Collapsed;
                CalculationFailedBorder.Visibility = Visibility.Visible;
            };

            // Must follow the list's creation above, since the loader fills this instance.
            XmlLayoutLoader.GetInstance().LoadLayout(_thermoDynamicTables);

            ResultsOverview.RequestExport += OnRequestFileExport;
            ResultsOverview.RequestPrint += OnRequestFilePrint;

            ResultsOverview.ConditionSelectionChanged += (s, e) => { UpdateConditionRelatedElements(); };

            // Create a dummy host to retain variables that should be retained over the session in this.
            _dummyHost = new Border { DataContext = _resultsController };
        }

        /// <summary>
        /// Results are applied first. The condition controls are then built from the controller's
        /// Results, not from the parameter.
        /// </summary>
        public void ChangeResult(Results results)
        {
            UpdateResults(results);
            InitializeConditionResults();

            if(results.ModeResults is null)
            {
                // Special case for the new "Possible Configurations" feature. We want to show the results for all possible configurations.
                EngineModeBox.Visibility = Visibility.Collapsed;
            }
            else
            {
                // Special case for the new "Possible Configurations" feature. We want to restore the engine mode box visibility before calculating the results.
                EngineModeBox.Visibility = Visibility.Visible;
            }

            // The data context is set before the change notification so the overview works against
            // the current results.
            ResultsOverview.DataContext = results;
            ResultsOverview.ConditionsHaveChanged();

            // Create the report containers ahead of time if they are not there to avoid UI hanging during report creation process.
            if(ReportManager.Is3DGeneratorEnabled() || results.ModeResults is null) return;
            // Passes one less than the number of mode results, for example 2 for three modes. An
            // empty ModeResults passes -1. The null case has already returned above.
            ReportManager.GetInstance().InitializeReportContainers(results.ModeResults.Count - 1);
        }

        /// <summary>
        /// Shows the results in the result tables: each takes the mode result of its engine mode
        /// and the project's part loads. A table without a result (no such mode, or no WHR result
        /// for its age condition) is hidden.
        /// </summary>
        private void UpdateResults(Results results)
        {
            _reportCreator.SetResults(results);
            foreach (ThermoDynamicTable table in _thermoDynamicTables)
            {
                ModeResult modeResult = results.ModeResults?.FirstOrDefault(item => item.ModeName == table.EngineFuelMode);
                bool shown = modeResult != null && (table.AgeCondition == AgeCondition.None || modeResult.GetConditionResult(table.ConditionType)?.AgeConditionResults?.Count > 0);
                if (shown)
                    table.ChangeResult(modeResult, _resultsController.GetPartLoads());
                table.Visibility = shown ? Visibility.Visible : Visibility.Collapsed;
                if (table.Parent == null)
                    ResultStack.Children.Add(table);
            }
        }

        // User requested export as SVG, image, text-file etc.
        private void OnRequestFileExport(object sender, RequestFileExportEventArgs e)
        {
            // Export blocks no input and waits for no completion event. The report is written
            // from this view's results.
            ReportManager.GetInstance().ResultsController = _resultsController;

            // The file is requested before the result tab changes, so it is built from the state
            // that was active when the request came in.
            ReportManager.GetInstance().PrintFile(e);

            // The tab index comes from the request, so the result that was exported becomes the
            // selected one.
            PropertyContainer.ViewStack.SelectedResultTabIndex = e.ResultIndex;
        }

        // User requested print from ComputationView.
        private void OnRequestFilePrint(object sender, GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController.RequestFileExportEventArgs e)
        {
            // Block user input to prevent exception due to re-calculation while print is being prepared.
            ContentGrid.IsHitTestVisible = false;

            ReportManager.GetInstance().ResultsController = _resultsController;

            // Subscribed before PrintFile so that a completion raised during that call still
            // reaches the handler. The handler detaches itself, so each request adds exactly one
            // subscription.
            ReportManager.GetInstance().FilePrintComplete += OnFilePrintComplete;

            ReportManager.GetInstance().PrintFile(e);

            PropertyContainer.ViewStack.SelectedResultTabIndex = e.ResultIndex;

            // Create a file in case the user uses the direct print option. This way a file will be available for the printer.
            if(ApplicationSettings.GetInstance().GeneralSettings.UseDirectPrint)
            {
                // Task.Yield lets the handler return first. The rest runs later as a continuation
                // on the UI thread.
                async Task CreatePrintFileAsync()
                {
                    await Task.Yield();
                    // The preview flag is set before the generator check and is set even when no
                    // PDF follows.
                    SettingsManager.GetInstance().ReportSettings.ComputationPreview3D = true;
                    if(!ReportManager.Is3DGeneratorEnabled())
                    {
                        // Reads the selected tab index after the yield, which is the value
                        // assigned from the request above.
                        ReportManager.GetInstance().PrintFile(new RequestFileExportEventArgs(ReportType.Pdf, PropertyContainer.ViewStack.SelectedResultTabIndex));
                    }
                }
                // The task is discarded, so the print handler does not wait for the PDF.
                _ = CreatePrintFileAsync();
            }
        }

        // User requested file preview from ComputationView.
        private void OnRequestFilePreview(object sender, RequestFileExportEventArgs e)
        {
            // Block user input to prevent exception due to re-calculation while preview is loading.
            ContentGrid.IsHitTestVisible = false;

            ReportManager.GetInstance().ResultsController = _resultsController;

            // Subscribed before PrintFile for the same reason as in the print path.
            // OnFilePreviewComplete detaches it again.
            ReportManager.GetInstance().FilePreviewComplete += OnFilePreviewComplete;

            ReportManager.GetInstance().PrintFile(e);

            PropertyContainer.ViewStack.SelectedResultTabIndex = e.ResultIndex;
        }

        /// <summary>
        /// Opens the results screen on the tables of the results.
        /// </summary>
        private void OnResultButtonPressed(object sender, ResultButtonPressed e)
        {
            PropertyContainer.ViewStack.SelectedResultTabIndex = e.ResultIndex;

            OutputBox.Visibility = Visibility.Visible;
            ResultScrollViewer.ScrollToTop();
        }

        /// <summary>
        /// Input was blocked when the print request started. Re-enabling it here and detaching lets
        /// the next request subscribe fresh.
        /// </summary>
        private void OnFilePrintComplete(object sender, EventArgs e)
        {
            ContentGrid.IsHitTestVisible = true;

            ReportManager.GetInstance().FilePrintComplete -= OnFilePrintComplete;
        }

        /// <summary>
        /// Restores the input blocked when the preview started and detaches, so only one completion
        /// is handled per request.
        /// </summary>
        private void OnFilePreviewComplete(object sender, EventArgs e)
        {
            ContentGrid.IsHitTestVisible = true;

            ReportManager.GetInstance().FilePreviewComplete -= OnFilePreviewComplete;
        }

        private void OnComputationFinished(object sender, EventArgs e)
        {
            // A failed computation leaves the UI to the CalculationFailed handler.
            if(!(e is RunWorkerCompletedEventArgs completed) || completed.Error != null || completed.Result == null) return;

            CalculationFailedBorder.Visibility = Visibility.Hidden;
            ContentGrid.Visibility = Visibility.Visible;
            EngineModeBox.Visibility = Visibility.Visible;

            OutputBox.Visibility = Visibility.Visible;
            // Runs before ComputationFinished is raised, so listeners see the computed tables.
            ComputeThermodynamicPropertiesForEveryResult();

            // As soon as the data is available in ResultsController, pass relevant information to ResultsOverview.
            OnComputationFinished(e);

            Console.WriteLine(@"Showing the first ResultButtonStack from ResultsView");
        }

        // Trigger the view-changing animation.
        private void OnComputationFinished(EventArgs e)
        {
            // Raise the event.
            ComputationFinished?.Invoke(this, e);
        }

        /// <summary>
        /// Shows the controller's results, with the thermodynamic values of every mode result,
        /// in the result tables.
        /// </summary>
        private void ComputeThermodynamicPropertiesForEveryResult()
        {
            ChangeResult(_resultsController.Results);
        }

        /// <summary>
        /// The condition related elements take the condition selected in the overview.
        /// </summary>
        private void UpdateConditionRelatedElements()
        {
            foreach (FrameworkElement element in _conditionRelatedElements)
                element.DataContext = ResultsOverview.SelectedCondition;
        }

        private void InitializeConditionResults()
        {
            ResultsOverview.InitializeConditionResultControls(_resultsController.Results);
        }

        /// <summary>
        /// Builds a fixed-width 1225 box with the shared border and background colours and a bold
        /// headline.
        /// </summary>
        private static StandardBox GetBoxForCategory(string headline, FrameworkElement contentElement,
            HorizontalAlignment horizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment verticalAlignment = VerticalAlignment.Top)
        {
            var standardBox = new StandardBox
            {
                BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(171, 171, 171)),
                BorderThickness = new System.Windows.Thickness(.5),
                Margin = new System.Windows.Thickness(24, 0, 12, 8),
                Width = 1225,
                Header = new System.Windows.Controls.TextBlock(new Run(headline))
                {
                    FontWeight = System.Windows.FontWeights.Bold
                },
                Content = contentElement,
                HorizontalContentAlignment = System.Windows.HorizontalAlignment.Stretch,
                VerticalContentAlignment = System.Windows.VerticalAlignment.Stretch,
                Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(236, 236, 235)),
                HorizontalAlignment = horizontalAlignment,
                VerticalAlignment = verticalAlignment
            };
            standardBox.Content = contentElement;
            return standardBox;
        }

        /// <summary>
        /// Wraps an expandable box holding the elements in an outer box that is 2 narrower and
        /// carries the same headline.
        /// </summary>
        private static StandardBox GetDiagramBoxForCategory(string headline, Diagram diagram, ReportCreator reportCreator, AmbientCondition ambientCondition, params FrameworkElement[] contentElements)
        {
            var expandableBox = new ExpandableBox(contentElements)
            {
                BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(171, 171, 171)),
                BorderThickness = new System.Windows.Thickness(.5),
                Margin = new System.Windows.Thickness(0, 0, 12, 8),
                HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                Width = 1225,
                Header = new System.Windows.Controls.TextBlock(new Run(headline))
                {
                    FontWeight = System.Windows.FontWeights.Bold,
                    TextWrapping = System.Windows.TextWrapping.WrapWithOverflow
                },
                Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(236, 236, 235))
            };

            return new StandardBox
            {
                Margin = new System.Windows.Thickness(0, 0, 12, 4),
                HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                Width = 1223,
                Header = new System.Windows.Controls.TextBlock(new Run(headline))
                {
                    FontWeight = System.Windows.FontWeights.Bold
                },
                Content = expandableBox,
                HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center
            };
        }

        public void Dispose()
        {
            Console.WriteLine(@"Call to ResultsView.Dispose has no target.");
        }
    }

}
