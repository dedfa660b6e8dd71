using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using GarneLio.GTD.BusinessLayer.InteractionLogic;
using GarneLio.GTD.PresentationLayer.CustomEventArgs;
using System.ComponentModel;
using GarneLio.GTD.BusinessLayer.Services;
using GarneLio.GTD.DataAccessLayer.Entities.Constants;
using System.Threading.Tasks;
using GarneLio.GTD.BusinessLayer.InteractionLogic.CalculationLogic;
using GarneLio.GTD.PresentationLayer.ApplicationHelpers;
using GarneLio.GTD.PresentationLayer.HelperClasses;
using System.Windows;
using GarneLio.GTD.BusinessLayer.Services.Logging;
using GarneLio.GTD.PresentationLayer.DataControls;
using GarneLio.GTD.PresentationLayer.Graphics.OxyPlotGraphs;
using GarneLio.GTD.PresentationLayer.Views.ProjectSubViews;

namespace GarneLio.GTD.PresentationLayer.Views
{
    /// <summary>
    /// Handles all the Projects opened in the application. Handles calculation of the applications
    /// and prompting the user on any relevant errors or popups
    /// </summary>
    public partial class ApplicationView : TabControl
    {
        #region Fields

        //GarneLio ID for the current ApplicationView
        private int _controlId;

        //Object reference to the application manager of the current open instance of the application
        private readonly ApplicationManager _applicationManager;

        //Collection of all the views open in the application
        private readonly List<ProjectView> _projectViews;

        // information view shown between projects
        private readonly LoadingView _loadingView;

        //Reference to the tab item associated with this view
        private readonly TabItem _tabItem;

        //Event fired when there are no views in the application
        public event EventHandler AllRrojectViewsRemoved;

        //Event fired when a new project is requested to be created
        public event EventHandler OpenFileDialogRequested;

        //Event fired when a project is requested to be opened
        public event EventHandler<OpenRecentProjectEventArgs> OpenRecentProjectRequested;

        //Event fired when the computation has started
        public event EventHandler ComputationStarted;

        //Event fired when the computation is finished
        public event EventHandler ComputationFinished;

        //Event fired when CalculateAll process is finished
        public event EventHandler CalculateAllFinished;

        private bool _blockSelectionList = false;

        private static ApplicationView _applicationView;

        // The container of the project tabs, as the main window reaches it.
        private TabViewContainer<IInterpreter> _viewContainer;

        #endregion

        #region constructor

        /// <summary>
        /// Overlodded constructor
        /// </summary>
        /// <param name="applicationManager">An instance of application manager to bind with the current instance of the applicationview</param>
        /// <param name="loadingView">loadingview</param>
        /// <exception cref="CoreException">Exception</exception>
        public ApplicationView(ApplicationManager applicationManager, LoadingView loadingView)
        {
            //check if an instance of applicationManager exist, if not throw an error
            if (applicationManager == null)
                throw new CoreException("Initialization Error",
                    "ApplicationManager should be instantiated before instantiating the ApplicationView",
                    null);

            // The manager is stored only after the null check, so the handlers below use it
            // without checking it again.
            _applicationManager = applicationManager;

            //create an instance of the projectviews collection
            _projectViews = new List<ProjectView>();
            // Configure the loading view
            _loadingView = loadingView;

            //Fill up all the resources used by the control
            InitializeComponent();
            // Selector.Selected of the tab items bubbles up to here.
            AddHandler(System.Windows.Controls.Primitives.Selector.SelectedEvent, new RoutedEventHandler(OnControlLoaded));

            // create the tab item
            _tabItem = new TabItem();
            _tabItem.Header = "Project Overview";
            // The loading view fills the tab strip until the first project view arrives.
            // CreateProjectView then removes it.
            Items.Add(loadingView);

            // check if the loading view has the loading start page accessible, when accessible load before anything else
            if (loadingView.IsLoadingStartPageAccessible)
            {
                // load the start page
                Items.Insert(0, GenerateStartPage(_loadingView.MainView as StartPageView));

                // select the first tabitem
                SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The one application view, over the one application manager.
        /// </summary>
        public static ApplicationView GetApplicationView()
        {
            return _applicationView ?? (_applicationView = new ApplicationView(ApplicationManager.GetApplicationManager(), new LoadingView()));
        }
        #endregion

        #region Properties

        #region SelectedProjectView

        /// <summary>
        /// Return the underlying ProjectView associated with the currently views
        /// </summary>
        public ProjectView SelectedProjectView => SelectedItem as ProjectView;
        #endregion

        #region MaxProjectReached

        /// <summary>
        /// Check if the current number of projects in the application has reached the limit
        /// </summary>
        public bool MaxProjectReached => true;
        #endregion

        #region SelectedTabIndex

        /// <summary>
        /// The position of the selected tab.
        /// </summary>
        public int SelectedTabIndex => SelectedIndex;

        /// <summary>
        /// The address of the selected tab in the view container: the container and the tab's
        /// label, the plus-tab label for a tab without a project.
        /// </summary>
        public string SelectedTabUri => AppConfig.UriLabels.ViewContainer + "/" + (SelectedProjectView?.Header ?? AppConfig.Label.PlusTabLabel);

        /// <summary>
        /// The kind of document of the current project, by its file extension (upper case, with the dot).
        /// </summary>
        public string DocumentType { get; private set; }
        #endregion

        #endregion

        #region Methods

        #region PublicMethods

        #region CalculateAll

        /// <summary>
        /// Calculates the results of all the projectviews synchronously
        /// </summary>
        public void CalculateAll()
        {
            // hide progress bar
            _applicationManager.AddState(CalculationStates.ComputationFinished);

            // check if the overview chart should be shown
            if (_projectViews.Where(o => o.ProjectManager.CalculationInput.PartLoad != "Everything").Count() > 1)
                _applicationManager.AddModelAnalysisOverview();
            else
                _applicationManager.ClearModelAnalysisOverview();

            // invoke the event CalculateAllFinished
            OnCalculateAllFinished(new EventArgs());
        }
        #endregion

        #region CreateProjectView

        /// <summary>
        /// Create an instance of the project view
        /// </summary>
        /// <param name="projectManager">An instance of projectmanager</param>
        public void CreateProjectView(ProjectManager projectManager)
        {
            // update the model analysis overview chart
            _applicationManager.AddModelAnalysisOverview();

            //create an instance of project view
            var item = new ProjectView(projectManager);
            // _projectViews and Items are kept in step. The PartLoad counts in CalculateAll and
            // OnControlLoaded read _projectViews, not Items.
            _projectViews.Add(item);
            // The new view is added before the loading view is removed, so the control always
            // holds at least one item.
            Items.Add(item);
            // remove the waiting content 
            Items.Remove(_loadingView);
            // Selecting the new item makes it the value of SelectedProjectView.
            SelectedItem = item;
        }

        /// <summary>
        /// Shows the project in a new tab with the given header.
        /// </summary>
        public void AddTab(ProjectManager projectManager, string header)
        {
            CreateProjectView(projectManager);
            SelectedProjectView.Header = header;
        }

        /// <summary>
        /// Removes the tab of the selected project.
        /// </summary>
        public void RemoveTab()
        {
            RemoveProjectView(SelectedProjectView, false);
        }

        /// <summary>
        /// The tab control holding the projects.
        /// </summary>
        public TabControl GetTabControl()
        {
            return this;
        }

        /// <summary>
        /// The container of the project tabs: the tabs as the list of projects, and the
        /// display-option switch of the selected project.
        /// </summary>
        public object GetViewContainer()
        {
            return _viewContainer ?? (_viewContainer = new TabViewContainer<IInterpreter>(this));
        }
        #endregion

        #region RemoveProjectView

        /// <summary>
        /// Removes the projectview from the application. Optionally saves the document before disposing
        /// </summary>
        /// <param name="projectView">The currently selected instance of projectview</param>
        /// <param name="saveView">Should the document be saved before closing</param>
        public void RemoveProjectView(ProjectView projectView, bool saveView)
        {
            // With saveView, a project with a file that differs from that file is saved first. The
            // view leaves the local list and the tab items, the application manager is told, and
            // AllRrojectViewsRemoved is raised when the last view goes. This path shows no prompt.
            if (saveView && projectView.ProjectManager.FilePath != null && _applicationManager.HasUnsavedChanges(projectView.ProjectManager.ProjectId))
                _applicationManager.SaveProject(projectView.ProjectManager, true);
            _projectViews.Remove(projectView);
            Items.Remove(projectView);
            projectView.Dispose();
            _applicationManager.RemoveProject(projectView.ProjectManager);
            CheckAllProjectViewsRemoved();
        }
        #endregion

        #region CloseAllProjectViews

        /// <summary>
        /// Closes all the open projects in the application
        /// </summary>
        /// <param name="askForSaving">True to ask the user wether he wants to save each of the projects, if something is unsaved</param>
        /// <returns>If the procedure succeeds, the function returns true</returns>
        public bool CloseAllProjectViews(bool askForSaving)
        {
            var ret = true;

            // The loop runs over a copy because RemoveProjectView removes entries from
            // _projectViews while it runs.
            if (ret)
                foreach (var item in _projectViews.ToList())
                    RemoveProjectView(item, askForSaving);

            return ret;
        }
        #endregion

        #region ShowStartPage

        /// <summary>
        /// Show the start page
        /// </summary>
        public void ShowStartPage()
        {
            // always remove the start page if it is already there
            CloseStartPage();

            // open when not yet open
            if (Items.IndexOf(_loadingView.MainView as StartPageView) == -1)
            {
                // create the complete view
                Items.Insert(0, GenerateStartPage(_loadingView.MainView as StartPageView));

                // ensure the single tab item is selected
                if (Items.Count == 1)
                    SelectedIndex = 0;
            }
            else
                SelectedIndex = 0;
        }

        /// <summary>
        /// Close the start page
        /// </summary>
        public void CloseStartPage()
        {
            // remove start page if open
            if (Items.IndexOf(_loadingView.MainView as StartPageView) > -1)
                Items.Remove(_loadingView.MainView as StartPageView);
        }

        /// <summary>
        /// Update the start page if it is visible
        /// </summary>
        public void UpdateStartPage()
        {
            // only update when visible
            if (Items.IndexOf(_loadingView.MainView as StartPageView) > -1)
                ShowStartPage();
        }
        #endregion

        #region PrivateMethods

        /// <summary>
        /// The start page as an item of this view.
        /// </summary>
        private object GenerateStartPage(StartPageView startPageView)
        {
            return startPageView;
        }

        /// <summary>
        /// Sets DocumentType from the file of the current project.
        /// </summary>
        private Task<string> DetermineDocumentType()
        {
            DocumentType = Path.GetExtension(_applicationManager.CurrentProjectManager?.FilePath ?? string.Empty).ToUpperInvariant();
            return Task.FromResult(DocumentType);
        }

        /// <summary>
        /// Adds the model of the project to the analysis.
        /// </summary>
        private void AddDataPoints(ModelAnalysis analysis, ProjectView projectView)
        {
            analysis.ModelAnalysisList.Add(projectView.ProjectManager.ShortendProjectName);
        }

        /// <summary>
        /// Raises AllRrojectViewsRemoved once no project view is left.
        /// </summary>
        private void CheckAllProjectViewsRemoved()
        {
            if (_projectViews.Count == 0)
                OnAllRrojectViewsRemoved(new EventArgs());
        }
        #endregion

        #endregion

        #region EventHandlers

        #region OnLoaded

        /// <summary>
        /// Called when the view is successfully loaded.
        /// Opens the project passed on the command line or configures the loading view
        /// </summary>
        /// <param name="sender">Instance of the currently loaded control</param>
        /// <param name="e">Event argument accompanying the instance</param>
        private async void OnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // initialize View Properties
            _ = DetermineDocumentType();
            // The handler is removed again in the file branch and when no project managers exist
            // yet. Otherwise it stays subscribed, so every later creation updates the loading
            // view.
            ProjectCreator.CreationComplete += _projectCreator_CreationComplete;

            // Open the prav possibly passed on the command line in a separate thread
            if (ExternalApplicationInputs.IsProjectFile || ExternalApplicationInputs.IsEmbeddedTemplateToBeExtracted)
                Task.Run(() =>
                {
                    // This runs on a thread-pool thread and is not awaited, so OnLoaded returns
                    // before DetermineDocumentType completes here.
                    _ = DetermineDocumentType();
                    ProjectCreator.CreationComplete -= _projectCreator_CreationComplete;
                }
                );
            else
            {
                // configure the progress bar
                _loadingView.LoadingIcon.Visibility = Visibility.Hidden;

                // The handler is dropped only when there are no project managers yet.
                if (ProjectCreator.Instance.ProjectManagers.Count == 0)
                {
                    _ = DetermineDocumentType();
                    ProjectCreator.CreationComplete -= _projectCreator_CreationComplete;
                }
            }
        }

        /// <summary>
        /// Handles the Selection of a Node in the Application tree
        /// This method also handles the possibility of selecting more than one projectviews on the app tree.
        /// The GarneLio tool currently supports only one view at a time. Selecting more than one of
        /// them is hence not allowed and prompts on it.
        /// Also handles handles views that are closed
        /// </summary>
        /// <param name="sender">The Tree View Control</param>
        /// <param name="args">Event arguments accompanying the instance</param>
        private async void OnControlLoaded(object sender, System.Windows.RoutedEventArgs args)
        {
            // Selector.Selected bubbles up from any selector item inside the tabs, so only TabItem
            // sources are handled here.
            if (args.OriginalSource is TabItem)
            {
                // return when switching to start page
                if (((TabItem)args.OriginalSource).Header is StartPageView)
                    return;

                //Create an instance of MessageBoxResult to capture the response from the user
                var createNew = false;

                // This assumes the parent of this control is a Grid whose first child is a
                // TabItem. Any other layout throws an invalid cast.
                if (_applicationManager.ActionPointCommunicator != null && _applicationManager.ActionPointCommunicator.NeedsNotification)
                {
                    ((TabItem)((Grid)Parent).Children[0]).IsSelected = true;

                    // The box has only an OK button, so the result is OK and createNew becomes
                    // true whenever the box is shown.
                    createNew = MessageBox.Show("Action Point created by unknown application", Constant.ApplicationName.BASIC,
                        MessageBoxButton.OK, MessageBoxImage.Information) == MessageBoxResult.OK;
                }

                // This is null when the tab content is not a project view. Each project-specific
                // step below checks for that.
                var projectView = ((TabItem)args.OriginalSource).Content as ProjectView;

                // set the namespace for automation
                if (projectView != null)
                {
                    _applicationManager.ProjectNotation = projectView.ProjectManager.Filepath;
                    // The selected tab's project is the one Close and the menu jobs act on.
                    _applicationManager.ChangeActiveProjectManager(projectView.ProjectManager);
                }

                // update the start page
                UpdateStartPage();

                // Update the Analysis Plot
                if (_applicationManager.Version == _projectViews.Where(o => o.ProjectManager.CalculationInput.PartLoad != "Everything").Count() &&
                    _applicationManager.Version > 0)
                {
                    // check if the analysis already exists
                    var existingAnalysis = OxyPlotGraph.GetExistingAnalysis(Constant.PlotControllerParameters.ModelAnalysis.ToString());

                    // The flag is consumed here, so one copied JSON file updates the selected
                    // model only once.
                    if (SelectedJsonFile.Instance.JsonCopied)
                    {
                        // update the analysis
                        if (existingAnalysis != null && existingAnalysis.ModelAnalysisList != null)
                            existingAnalysis.UpdateSelectedModel(SelectedJsonFile.Instance.JsonFilePath);

                        // switch of the flag
                        SelectedJsonFile.Instance.JsonCopied = false;
                    }

                    // update the analysis when available
                    if (projectView != null && existingAnalysis != null)
                        AddDataPoints(existingAnalysis, projectView);
                    else
                        _applicationManager.AddModelAnalysisOverview();

                    // update the layout of the analysis
                    _applicationManager.CurrentLogEntityPerformanceIndicators.ModelAnalysisControlManager.PlotLayout();
                }

                //update auto update if menu in menuview is displayed
                var menu = _loadingView.MainView.GetChildObject<MainMenu>();
                // The menu is null when the main view holds no MainMenu, and then no menu state is
                // refreshed.
                if (menu != null)
                {
                    menu.UpdateAutoUpdate();
                    menu.UpdateLicensingInformation();
                    menu.UpdateAftertreatmentType();
                    menu.UpdateShowFuelOilType();
                    menu.UpdateChargeAirPressureReference();
                    menu.UpdateShowAdditionalInformation();
                    menu.UpdateCompareShaftPower();
                }

                if(projectView != null)
                {
                    // Select first item in Auxiliary View
                    var auxiliaryView = projectView.GetChildObject<AuxiliaryView>();
                    if (auxiliaryView != null)
                    {
                        // Only the first child that implements IPanelEntity is selected. Other
                        // controls in the container are passed over.
                        foreach (Control panel in auxiliaryView.CoolingSystemPanel.Container.Children)
                        {
                            if (panel is IPanelEntity)
                            {
                                ((IPanelEntity)panel).Select();
                                break;
                            }
                        }
                    }
                }

                // get calculation and statemanager
                var calculation = projectView != null && projectView.ProjectManager.CalculationInput.CalculationLogic != null;

                // Calculate the selected projectview
                if (SelectedProjectView != null && _applicationManager.CalculationResults.IsComputationComplete == false &&
                   calculation && _projectViews.Where(o => o.ProjectManager.CalculationInput.PartLoad != "Everything").Count() > 0)
                {
                    // The logic is captured before the await, so the view that was selected when
                    // the step began is computed, even if the selection changes meanwhile.
                    var calculationLogic = SelectedProjectView.ProjectManager.CalculationInput.CalculationLogic;
                    // Compute runs off the UI thread. The rest of this handler continues only
                    // after it finishes.
                    await Task.Run(() => calculationLogic.Compute(_applicationManager));
                }

                // create new istance of the project when in action point mode
                if (createNew && _applicationManager.ActionPointCommunicator.HasCreatedFile)
                {
                    // This block runs after the computation. createNew can only be true if
                    // ActionPointCommunicator was non-null when it was checked above. Both flags
                    // are reset so the next tab selection does not repeat the recompute.
                    _applicationManager.LogEntityPerformanceIndicatorsCollection = null;
                    _applicationManager.CurrentLogEntityPerformanceIndicators = null;
                    _applicationManager.RecomputeAllModels();
                    _applicationManager.ActionPointCommunicator.NeedsNotification = false;
                    _applicationManager.ActionPointCommunicator.HasCreatedFile = false;
                }

                //Hide the User Defined Parameters baloon - bugfix#1315
                if (_loadingView.MainView is MainView)
                    (_loadingView.MainView as MainView).CloseUserDefinedParameterAssitance();

                if (_blockSelectionList)
                    _blockSelectionList = false;
            }
        }
        #endregion

        #region OnControlUnloaded

        /// <summary>
        /// This method handles the views that are currently disposed. Executing this method would
        /// destroy the current view instance and all the underlying objects.
        /// </summary>
        /// <param name="sender">The Uninitialized Tree View</param>
        /// <param name="e">Event arguments accompanying the instance of the unitialized control</param>
        private void OnControlUnloaded(object sender, CloseViewEventArgs e)
        {
            // check that a tabitem is being closed
            if (e.Sender is TabItem)
                // check that a projectview is being closed
                if (((TabItem)e.Sender).Content is ProjectView)
                {
                    //Create an instance of MessageBoxResult to capture the response from the user
                    MessageBoxResult dialogResult;

                    //Ask the user if he wishes to save the current project if it has unsaved edits,
                    //Else, simply close the view and remove it from the application
                    var projectView = ((TabItem)e.Sender).Content as ProjectView;
                    // The prompt appears only for a project with a file that differs from that file.
                    if (projectView.ProjectManager.FilePath != null && _applicationManager.HasUnsavedChanges(projectView.ProjectManager.ProjectId))
                    {
                        // Cancel is the default answer. Yes saves, and No closes without saving.
                        dialogResult = MessageBox.Show(
                                   "'" + Path.GetFileNameWithoutExtension(projectView.ProjectManager.Filepath) + "' has been modified\r\n\r\nDo you want to save the changes you made?",
                                   Constant.ApplicationName.BASIC, MessageBoxButton.YesNoCancel, MessageBoxImage.Question,
                                   MessageBoxResult.Cancel);

                        if (dialogResult != MessageBoxResult.Cancel)
                        {
                            if (dialogResult == MessageBoxResult.Yes)
                                _applicationManager.SaveProject(projectView.ProjectManager, true);
                        }
                        else
                        {
                            // The close is marked as cancelled and the handler returns before any
                            // view is removed or any state changes.
                            e.IsCancelled = true;
                            return;
                        }
                    }
                    else if (DocumentType == Constant.DocumentTypes.PRMX && _applicationManager.ActionPointCommunicator != null &&
                        _applicationManager.ActionPointCommunicator.HasCreatedFile == false)
                    {
                        // This prompt is reached only when the first one was not. Nothing is saved
                        // here; the answer only sets a flag on ActionPointCommunicator.
                        dialogResult = MessageBox.Show(
                               "'" + Path.GetFileNameWithoutExtension(projectView.ProjectManager.Filepath) + "' has been modified\r\n\r\nDo you want to save the changes you made?",
                               Constant.ApplicationName.BASIC, MessageBoxButton.YesNoCancel, MessageBoxImage.Question,
                               MessageBoxResult.Cancel);

                        if (dialogResult != MessageBoxResult.Cancel)
                        {
                            // Yes marks the communicator as initialized, and No marks it as
                            // ignored.
                            if (dialogResult == MessageBoxResult.Yes)
                                _applicationManager.ActionPointCommunicator.IsInitialized = true;
                            else
                                _applicationManager.ActionPointCommunicator.IsIgnored = true;
                        }
                        else
                        {
                            e.IsCancelled = true;
                            return;
                        }
                    }

                    //In this overloaded function, we simply check the selected view and remove it from the application
                    var item = _projectViews.FirstOrDefault(x => x == projectView);
                    // FirstOrDefault yields the view itself or null. Remove with null simply
                    // returns false.
                    _projectViews.Remove(item);

                    // ensure the correct tab item is selected
                    SelectedIndex = 0;

                    //Update the Application Manager
                    _applicationManager.RemoveProject(projectView.ProjectManager);

                    // This runs before Items.Remove, so the closing tab is still in Items at that
                    // point.
                    CheckAllProjectViewsRemoved();

                    // The tab is removed last, after the selection has moved to index 0 and the
                    // manager has dropped the project.
                    Items.Remove(projectView);
                    projectView.Dispose();
                }
        }
        #endregion

        #region OnCloseButtonMouseDown

        /// <summary>
        /// The close control of a tab hands the tab to OnControlUnloaded, which removes it unless
        /// the user cancels. It listens to the preview, as the tab itself handles the mouse down
        /// that selects it.
        /// </summary>
        private void OnCloseButtonMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OnControlUnloaded(sender, new CloseViewEventArgs(ContainerFromElement((DependencyObject)sender)));
        }
        #endregion

        #region OnControlUnselected

        /// <summary>
        /// This method handles the controls that are currently Unselected. Executing this method would
        /// do some operation on the control
        /// </summary>
        /// <param name="sender">The Unselected Tree View</param>
        /// <param name="args">Event arguments accompanying the instance of the Unselected control</param>
        private void OnControlUnselected(object sender, System.Windows.Controls.SelectionChangedEventArgs args)
        {
        }
        #endregion

        #region OnCreationComplete

        /// <summary>
        /// Executes when the creation of a new project completes.
        ///  Handles the states in statedialog once the ProjectCreator.CreationComplete evnet comes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _projectCreator_CreationComplete(object sender, EventArgs e)
        {
            // This runs for every completed creation while the handler stays subscribed (see
            // OnLoaded).
            _loadingView.Update();
        }
        #endregion

        #region OnProjectAdded

        /// <summary>
        /// Executes when the user adss a new project.
        /// Starts the calculation of the added project in the background.
        /// </summary>
        /// <param name="sender">ProjectCreator.Instance.ProjectManager instance</param>
        /// <param name="e">ProjectAddedEventArgs instance</param>
        private void OnProjectAdded(object sender, ProjectAddedEventArgs e)
        {
            // calculate the added project in the background
            var projectManagerDuplicate = e.ProjectManager;
            // The task is not awaited. The handler returns at once, and any exception from the
            // calculation stays inside the returned task.
            Task.Run(() =>
            {
                // The captured local holds the manager from these event arguments, not from the
                // current selection.
                AnimaInvoker.Instance.InvokeProjectCalculation(projectManagerDuplicate);
            });
        }
        #endregion

        #region OnComputationStatusUpdate

        /// <summary>
        /// Called from the instances of the computation handler class, The current application updates its view regarding the progress of the computation.
        /// </summary>
        /// <param name="sender">Instance of Calculation State Worker, which keeps on updating this control about the state of the computation</param>
        /// <param name="args">Progrrtn Event arguments</param>
        private void OnComputationStatusUpdate(object sender, ProgressChangedEventArgs args)
        {
        }
        #endregion

        #region OnComputationFinished

        /// <summary>
        /// Called when the computation has finished.
        /// </summary>
        /// <param name="sender">Instance of Calculation State Worker, which keeps on updating this control about the state of the computation</param>
        /// <param name="args">Progrrtn Event arguments</param>
        private void OnComputationFinished(object sender, EventArgs args)
        {
            // fire the calculation finished event to update the ui for actionpoint
            OnComputationFinished(new EventArgs());
        }
        #endregion

        #endregion

        #region EventCallerMethods

        #region OnAllProjectViewsRemoved

        /// <summary>
        /// Invokes the AllProjectViewsRemoved event
        /// </summary>
        /// <param name="e">Event arguments accompanying the event</param>
        private void OnAllRrojectViewsRemoved(EventArgs e)
        {
            // check if there is anything to report
            if (AllRrojectViewsRemoved != null)
                // trigger the event
                AllRrojectViewsRemoved(this, e);
        }
        #endregion

        #region OnOpenFileDialogRequested

        /// <summary>
        /// Invokes the OpenFileDialogRequested event
        /// </summary>
        /// <param name="e">Event arguments accompanying the event</param>
        private void OnOpenFileDialogRequested(EventArgs e)
        {
            // check if there is anything to report
            if (OpenFileDialogRequested != null)
                // trigger the event
                OpenFileDialogRequested(this, e);
        }
        #endregion

        #region OnOpenRecentProjectRequested

        /// <summary>
        /// Invokes the OpenRecentProjectRequested event
        /// </summary>
        /// <param name="e">Event arguments accompanying the event</param>
        private void OnOpenRecentProjectRequested(OpenRecentProjectEventArgs e)
        {
            // check if there is anything to report
            if (OpenRecentProjectRequested != null)
                // trigger the event
                OpenRecentProjectRequested(this, e);
        }
        #endregion

        #region OnComputationStarted

        /// <summary>
        /// Invokes the ComputationStarted event
        /// </summary>
        /// <param name="e">Event arguments accompanying the event</param>
        private void OnComputationStarted(EventArgs e)
        {
            // check if there is anything to report
            if (ComputationStarted != null)
                // trigger the event
                ComputationStarted(this, e);
        }

        #endregion

        #region OnComputationFinished

        /// <summary>
        /// Invokes the ComputationFinished event
        /// </summary>
        /// <param name="e">Event arguments accompanying the event</param>
        private void OnComputationFinished(EventArgs e)
        {
            // check if there is anything to report
            if (ComputationFinished != null)
                // trigger the event
                ComputationFinished(this, e);
        }
        #endregion

        #region CalculateAllFinished

        /// <summary>
        /// Invokes the CalculateAllFinished event
        /// </summary>
        /// <param name="e">Event arguments accompanying the event</param>
        private void OnCalculateAllFinished(EventArgs e)
        {
            // check if there is anything to report
            if (CalculateAllFinished != null)
                // trigger the event
                CalculateAllFinished(this, e);
        }
        #endregion

        #endregion
        #endregion
    }
}
