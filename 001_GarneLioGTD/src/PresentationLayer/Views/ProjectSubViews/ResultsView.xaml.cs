using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using GarneLio.GTD.BusinessLayer.Common.DataModels;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.BusinessLayer.Reports;
using GarneLio.GTD.BusinessLayer.Reports.Svg;
using GarneLio.GTD.Common;
using GarneLio.GTD.Common.Controls.Models;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Messages.GenericMessages;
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
            _dummyHost = new Border { DataContext = _resultsController.ViewModel };
        }

        /// <summary>
        /// Results are applied first. The condition controls are then built from
        /// EntryPoint.CurrentProject.Results, not from the parameter.
        /// </summary>
        public void ChangeResult(Results results)
        {
            UpdateResults(results);
            InitializeConditionResults();

            if(results.FileResults is null)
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
            // the current project's view state.
            ResultsOverview.DataContext = EntryPoint.CurrentProject.ViewState;
            ResultsOverview.ConditionsHaveChanged();

            // Create the report containers ahead of time if they are not there to avoid UI hanging during report creation process.
            if(ReportManager.Is3DGeneratorEnabled() || results.FileResults is null) return;
            // Passes one less than the number of mode results, for example 2 for three modes. An
            // empty ModeResults passes -1. The null case has already returned above.
            ReportManager.GetInstance().InitializeReportContainers(results.FileResults.ModeResults.Count - 1);
        }

        // User requested export as SVG, image, text-file etc.
        private void OnRequestFileExport(object sender, RequestFileExportEventArgs e)
        {
            // Export runs the same tab switch as print and preview, but blocks no input and waits
            // for no completion event.
            if(!PropertyContainer.ResultsView.ResultsActive)
            {
                Hide3DModelAndResults();
            }

            // The file is requested before the result tab changes, so it is built from the state
            // that was active when the request came in.
            ReportManager.GetInstance().PrintFile(e);

            // The tab index comes from the request, so the view switches to the result that was
            // exported.
            PropertyContainer.ViewStack.SelectedResultTabIndex = e.ResultIndex;
            PropertyContainer.ViewController.SwitchViewState(ProjectLayerViewStates.ResultsView);
            PropertyContainer.ResultsView.UpdateResultContent();
            PropertyContainer.ResultsView.TurnSelectedDataIntoTableAsync();
        }

        // User requested print from ComputationView.
        private void OnRequestFilePrint(object sender, GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController.RequestFileExportEventArgs e)
        {
            // Block user input to prevent exception due to re-calculation while print is being prepared.
            ContentGrid.IsHitTestVisible = false;

            if(!PropertyContainer.ResultsView.ResultsActive)
            {
                Hide3DModelAndResults();
            }

            // Subscribed before PrintFile so that a completion raised during that call still
            // reaches the handler. The handler detaches itself, so each request adds exactly one
            // subscription.
            ReportManager.GetInstance().FilePrintComplete += OnFilePrintComplete;

            ReportManager.GetInstance().PrintFile(e);

            PropertyContainer.ViewStack.SelectedResultTabIndex = e.ResultIndex;
            PropertyContainer.ResultsView.UpdateResultContent();
            PropertyContainer.ResultsView.TurnSelectedDataIntoTableAsync();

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

            if(!PropertyContainer.ResultsView.ResultsActive)
            {
                Hide3DModelAndResults();
            }

            // Subscribed before PrintFile for the same reason as in the print path.
            // OnFilePreviewComplete detaches it again.
            ReportManager.GetInstance().FilePreviewComplete += OnFilePreviewComplete;

            ReportManager.GetInstance().PrintFile(e);

            PropertyContainer.ViewStack.SelectedResultTabIndex = e.ResultIndex;
            PropertyContainer.ResultsView.UpdateResultContent();
            PropertyContainer.ResultsView.TurnSelectedDataIntoTableAsync();
        }

        /// <summary>
        /// The name passed to the transition is always ScavengeRatios, whatever result e refers to.
        /// </summary>
        private void OnResultButtonPressed(object sender, ResultButtonPressed e)
        {
            // Provide input about the type of the result to the transition animation.
            const string resultName = nameof(ScavengeRatios);
            PropertyContainer.ResultsView.currentResultName = resultName;

            PropertyContainer.ViewStack.SelectedResultTabIndex = e.ResultIndex;

            // Only show the 3D model if requested and only switch screen state if selected tab index has changed.
            if(ApplicationSettings.GetInstance().GeneralSettings.Show3dModelOnInputScreen == false)
            {
                PropertyContainer.ComputationView.Restart3DModelWithVisibility(false);
            }
            else
            {
                PropertyContainer.ComputationView.UpdateWithModelOrientationOfResultView();
            }
            // The 3D model state is settled before the view switch, so the results screen opens
            // with the chosen model visibility.
            PropertyContainer.ViewController.SwitchViewState(ProjectLayerViewStates.ResultsView);

            PropertyContainer.ResultsView.UpdateResultContent();
            PropertyContainer.ResultsView.TurnSelectedDataIntoTableAsync();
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

            PropertyContainer.ResultsView.ResultTransition(0, 1, 1);
        }

        private void OnComputationFinished(object sender, EventArgs e)
        {
            // A failed computation leaves the UI to the CalculationFailed handler.
            if(_resultsController.ViewModel.ComputationSuccessful == false) return;

            // Set the flag to FileIntialized in order to show the report preview properly.
            EntryPoint.CurrentProject.FileInitialized = true;

            CalculationFailedBorder.Visibility = Visibility.Hidden;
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

        private void InitializeConditionResults()
        {
            ResultsOverview.InitializeConditionResultControls(EntryPoint.CurrentProject.Results);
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
