using System.Windows;
using GarneLio.GTD.BusinessLayer.InteractionLogic;
using GarneLio.GTD.PresentationLayer.Views.ProjectSubViews;

namespace GarneLio.GTD.PresentationLayer.Views
{
    /// <summary>
    /// The tab of one project: the step navigation, the view of the current step with its
    /// controller, and the footer with Back, Next and the messages.
    /// </summary>
    public partial class ProjectView
    {
        /// <summary>The navigation step that computes; it and the step after it show the results.</summary>
        private const int CalculateStep = 4;

        private readonly SelectionView _selectionView;
        private readonly ConditionsView _conditionsView;
        private readonly ConfigurationView _configurationView;
        private readonly AuxiliaryView _auxiliaryView;
        private readonly ResultsView _resultsView;

        /// <summary>The view of each navigation step (select engine, conditions, CMCR, auxiliaries, calculate, results).</summary>
        private readonly BaseSubView[] _stepViews;

        private int _activeStep;

        public ProjectView(ProjectManager projectManager)
        {
            ProjectManager = projectManager;
            InitializeComponent();

            var engineManager = projectManager.Template;
            _selectionView = new SelectionView(engineManager.SelectionController);
            _conditionsView = new ConditionsView(engineManager.ConditionsController);
            _configurationView = new ConfigurationView(engineManager.ConfigurationController);
            _auxiliaryView = new AuxiliaryView(engineManager.AuxiliaryController);
            _resultsView = new ResultsView(engineManager.ResultsController);
            _stepViews = new BaseSubView[] { _selectionView, _conditionsView, _configurationView, _auxiliaryView, _resultsView, _resultsView };

            // The navigation knows its items once it has loaded; this handler runs after its own.
            Navigation.Loaded += (sender, e) => Navigation.UpdateAllNavigationItems(_activeStep);
            Navigation.ActiveNavigationItemChanged += (sender, e) => ShowStep(e.ItemId);
            Footer.BackButtonClicked += (sender, e) => Navigation.UpdateAllNavigationItems(_activeStep - 1);
            Footer.NextButtonClicked += (sender, e) => Navigation.UpdateAllNavigationItems(_activeStep + 1);
            Footer.ActiveMessageHandling();
            ShowStep(0);
        }

        /// <summary>
        /// The project shown in this tab.
        /// </summary>
        public ProjectManager ProjectManager { get; private set; }

        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
            "Header", typeof(string), typeof(ProjectView));

        /// <summary>
        /// The text of the project's tab.
        /// </summary>
        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        /// <summary>
        /// Drops the subscriptions of the footer, the navigation and the step views.
        /// </summary>
        public void Dispose()
        {
            Footer.Dispose();
            Navigation.Dispose();
            _selectionView.Dispose();
            _conditionsView.Dispose();
            _configurationView.Dispose();
            _auxiliaryView.Dispose();
            _resultsView.Dispose();
        }

        /// <summary>
        /// Shows the view of the given step; the calculate step starts the computation unless one is running.
        /// </summary>
        private void ShowStep(int step)
        {
            _activeStep = step;
            SubViewHost.Content = _stepViews[step];
            Footer.BackButtonIsAvailable = step > 0;
            Footer.NextButtonIsAvailable = step < _stepViews.Length - 1;
            if (Navigation.IsLoaded)
                Navigation.SetNavigationItemActive(step);
            if (step == CalculateStep && ProjectManager.Template.ResultsController.ComputationNeeded && !ProjectManager.Template.ResultsController.IsComputing)
                ProjectManager.Template.ResultsController.StartComputationAsync();
        }
    }
}
