using GarneLio.GTD.PresentationLayer.Views;
using System.Windows.Controls;
using System.Windows;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.PresentationLayer.Views.DialogViews;
using GarneLio.GTD.PresentationLayer.DataControls;
using System;
using GarneLio.GTD.PresentationLayer.Tools;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.PresentationLayer.Views.ProjectSubViews
{
    /// <summary>
    /// Interaction logic for SelectonView.xaml
    /// </summary>
    public partial class SelectionView : BaseSubView
    {
        #region Properties

        /// <summary>
        /// The view controller used by the view
        /// </summary>
        private SelectionController ViewController;

        /// <summary>
        /// Property for if the view object should ask the user when a selection change is requested
        /// true: The view will ask the user for confirmation that he/she wants to change the selection input
        /// false: The view will only tell the parent view object a selection change is reqested without asking the user when
        ///        There is already calculations or price calculations
        /// </summary>
        public bool AskForSelectionChange
        {
            // Defaults to true, so a new view prompts before discarding results unless the parent
            // turns this off.
            get;
            set;
        } = true;

        #endregion

        #region Constructors

        /// <summary>
        /// constructor for the SelectionInputView object, it sets the content of the window, registers for different events, sets the ViewController and makes sure that
        /// the input that has already been chosen (for example when a user has opened a Project)
        /// </summary>
        /// <param name="selectionController"> What ViewController the view should use</param>
        public SelectionView(SelectionController selectionController)
        {
            //initialize the components of the window
            InitializeComponent();

            //set the ViewController of the class
            ViewController = selectionController;

            //Register it self as the View in the 
            selectionController.RegisterForDisplayChange(this);

            //Register events for the resolution problem with 125%
            GTDMainWindow.MainWindow.DpiChanged += DpiChanged;
            // Detached again in Dispose.
            Loaded += RegisterType;

            // Show the engines that match the filters.
            EngineListView.ListViewItems = ViewController.Engines;

            // XAML bindings in this view resolve against the shared InputSelection, not against
            // the controller.
            DataContext = ViewController.InputSelection;

            // Register for input change
            ViewController.InputSelection.EngineChanged += SelectionPropertyChanged;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Dispose the SelectionInputView object, it deregisters for the events that has been registered in the constructor
        /// </summary>
        public void Dispose()
        {
            //Deregister the events used for the 125% size resolution problem
            GTDMainWindow.MainWindow.DpiChanged -= DpiChanged;
            // Dispose has to be called: the main window's DpiChanged holds a reference to this
            // view until the handler is removed.
            Loaded -= RegisterType;

            // Unregister for input change
            ViewController.InputSelection.EngineChanged -= SelectionPropertyChanged;
            EngineListView.Dispose();
        }
        #endregion

        #region EventHandler

        /// <summary>
        /// event handler for when one of the to filter buttons is checked, sets the fuel type filter of the button (SelectionController.AddFuelTypeFilter).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FilterButtonChecked(object sender, RoutedEventArgs e)
        {
            // When AskForSelectionChange is false, the filter is cleared at once without a prompt.
            if(AskForSelectionChange)
            {
                GTDMessageBox.GTDMessageBoxResult result = GTDMessageBox.GTDMessageBoxResult.No;

                // Results count as existing when an engine, lub oil system or turbocharger is
                // chosen. Only then is the user asked.
                if (ViewController.InputSelection.Engine != null || ViewController.InputSelection.LubricatingOilSystem != null || ViewController.InputSelection.TurboCharger != null)
                {
                    result = GTDMessageBox.Show(GTDLanguage.Resource.Messages.SelectionChange, GTDMessageBox.GTDMessageBoxButtons.YesNo, GTDMessageBox.GTDMessageBoxIcon.Warning);
                }
                else
                {
                    // Nothing would be lost, so the change goes ahead as if confirmed.
                    result = GTDMessageBox.GTDMessageBoxResult.Yes;
                }

                if (result == GTDMessageBox.GTDMessageBoxResult.Yes)
                {
                    ViewController.InputSelection.LubricatingOilSystem = null;
                    ViewController.InputSelection.TurboCharger = null;
                    ViewController.InputSelection.Engine = null;
                    // Handler is called directly, with null sender and args.
                    ClearFuelType(null,null);
                    ApplyFuelType(sender);
                }
                else if (result == GTDMessageBox.GTDMessageBoxResult.Cancel || result == GTDMessageBox.GTDMessageBoxResult.No)
                    return;
            }
            else
            {
                ClearFuelType(null, null);
                ApplyFuelType(sender);
            }
           
        }

        /// <summary>
        /// event handler for when the minimum filter for the speed (SpeedBox) is changed for the engine list, hands the new speed to SelectionController.ChangeSpeedFilter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpeedInputChanged(object sender,  System.EventArgs e)
        {
            // The speed filter gets the box value as it is.
            EngineListView.ListViewItems = ViewController.ChangeSpeedFilter(SpeedBox.CurrentValue);
        }

        public event EventHandler EngineDoubleClicked;

        void RaiseOnEngineDoubleClicked(EventArgs e)
        {
            // With no subscribers this does nothing.
            EngineDoubleClicked?.Invoke(this, e);
        }

        /// <summary>
        /// EventHandler for the clearing of all that the SelectionInputView has placed in the ConfigurattionOverview.RightControlPart
        /// </summary>
        public event EventHandler ClearConfigurationOverview;


        void ClearConfigurationOverviewRightControl(EventArgs e)
        {
            // With no subscribers this does nothing.
            ClearConfigurationOverview?.Invoke(this, e);
        }

        /// <summary>
        /// Event handler for when the minimum filter for the power (PowerBox) is changed for the engine list, hands the new power to SelectionController.ChangePowerFilter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PowerInputChanged(object sender , System.EventArgs e)
        {
            EngineListView.ListViewItems = ViewController.ChangePowerFilter(PowerBox.CurrentValue);
        }

        /// <summary>
        /// event handler for when the clear all filter are used / clicked. Clears the fuel type and CMCR filters of SelectionController
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearFilter(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (AskForSelectionChange)
            {
                GTDMessageBox.GTDMessageBoxResult result = GTDMessageBox.GTDMessageBoxResult.No;

                // Same test for existing results as in FilterButtonChecked.
                if (ViewController.InputSelection.Engine != null || ViewController.InputSelection.LubricatingOilSystem != null || ViewController.InputSelection.TurboCharger != null)
                {
                    result = GTDMessageBox.Show(GTDLanguage.Resource.Messages.SelectionChange, GTDMessageBox.GTDMessageBoxButtons.YesNo, GTDMessageBox.GTDMessageBoxIcon.Warning);
                }
                else
                {
                    result = GTDMessageBox.GTDMessageBoxResult.Yes;
                }

                if (result == GTDMessageBox.GTDMessageBoxResult.Yes)
                {
                    ViewController.InputSelection.LubricatingOilSystem = null;
                    // The parent clears whatever this view put in the right-hand part of the
                    // overview.
                    ClearConfigurationOverviewRightControl(null);
                    ClearAllFilters();
                }
                else if (result == GTDMessageBox.GTDMessageBoxResult.Cancel || result == GTDMessageBox.GTDMessageBoxResult.No)
                    return;
            }
            else
            {
                ClearConfigurationOverviewRightControl(null);
                ClearAllFilters();
            }
        }

        /// <summary>
        /// event handler which is called when one of the engines which fit the input is changed. Hands the selected engine to SelectionController.ChangeSelectedItem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EngineSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyEngine();
        }

        /// <summary>
        /// Apply the currently selected engine to the view controller.
        /// </summary>
        private void ApplyEngine()
        {
            // Basic is used when no engine was selected before.
            EngineMode currentEngineMode = EngineMode.Basic;

            // A null selection, for example while the list is cleared, leaves the current engine
            // and systems as they are. The list's own SelectedItem still holds the previous item
            // while the selection changes, so SelectedEngine asks the list box.
            if (EngineListView.SelectedEngine == null)
            {
                return;
            }

            // When the project already holds an application for this engine type, its stored
            // engine and systems are restored instead of taking the current ones.
            var engineApplication = ViewController.InputSelection.Project?.GetApplication(EngineListView.SelectedEngine.DataId);

            if (ViewController.InputSelection.SelectedEngine != null)
            {
                currentEngineMode = ViewController.InputSelection.SelectedEngine.EngineMode;
            }

            if (engineApplication == null)
            {
                // A new engine takes over the previous engine's mode unless it is Derated or
                // Upgraded itself. Example: previous engine Derated, new engine Basic, so the new
                // engine becomes Derated.
                if (EngineListView.SelectedEngine.EngineMode != EngineMode.Derated && EngineListView.SelectedEngine.EngineMode != EngineMode.Upgraded)
                {
                    EngineListView.SelectedEngine.EngineMode = currentEngineMode;
                }

                // The engine is taken with the systems currently held in InputSelection.
                ViewController.ChangeSelectedItem(EngineListView.SelectedEngine);
            }
            else
            {
                // Detached so the assignments below don't reach SelectionPropertyChanged; it is
                // attached again once all are set.
                ViewController.InputSelection.EngineChanged -= SelectionPropertyChanged;

                // InputSelection points to the stored engine object; the list keeps the item of
                // its engine type.
                ViewController.InputSelection.SetEngine(engineApplication.Engine);
                ViewController.InputSelection.SystemOil = engineApplication.LubricatingOilSystem;
                ViewController.InputSelection.ExhaustGasInfo = engineApplication.ExhaustGasInfo;

                ViewController.InputSelection.EngineChanged += SelectionPropertyChanged;
            }
        }

        /// <summary>
        /// Clears the fuel type filter.
        /// </summary>
        private void ClearFuelType(object sender, EventArgs e)
        {
            EngineListView.ListViewItems = ViewController.ClearFuelTypeFilter();
        }

        /// <summary>
        /// Filters by the fuel type of the checked filter button (its Tag).
        /// </summary>
        private void ApplyFuelType(object filterButton)
        {
            if ((filterButton as FrameworkElement)?.Tag is FuelType fuelType)
                EngineListView.ListViewItems = ViewController.AddFuelTypeFilter(fuelType);
        }

        private void ClearAllFilters()
        {
            ClearFuelType(null, null);
            EngineListView.ListViewItems = ViewController.ClearCmcrFilter();
        }

        /// <summary>
        /// Shows the engine that the controller selected.
        /// </summary>
        private void SelectionPropertyChanged(object sender, EventArgs e)
        {
            EngineListView.ChangeSelectedItem(ViewController.CurrentSelectedEngine);
        }

        private void EngineListOrderRequested(object sender, OrderEngineListRequestedEventArgs e)
        {
            EngineListView.ListViewItems = e.Descending ? ViewController.OrderDescending(e.PropertyName) : ViewController.OrderAscending(e.PropertyName);
        }

        /// <summary>
        /// Once loaded, the view takes the scale of its display (e.g. 125 %): the engine list's
        /// columns are fitted to it.
        /// </summary>
        private void RegisterType(object sender, RoutedEventArgs e)
        {
            FitEngineListColumns();
        }

        /// <summary>
        /// The main window moved to a display of another scale: the engine list's columns are
        /// fitted anew.
        /// </summary>
        private void DpiChanged(object sender, DpiChangedEventArgs e)
        {
            FitEngineListColumns();
        }

        /// <summary>
        /// Auto-sized columns keep the width of their first layout; setting it to NaN again
        /// measures them anew.
        /// </summary>
        private void FitEngineListColumns()
        {
            foreach (var column in ((GridView)EngineListView.ItemsListView.View).Columns)
            {
                column.Width = column.ActualWidth;
                column.Width = double.NaN;
            }
        }
        #endregion
    }
}
