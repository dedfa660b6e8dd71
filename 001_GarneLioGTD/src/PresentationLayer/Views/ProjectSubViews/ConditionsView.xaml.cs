/*
 * Shows a project's ambient conditions and part loads in two configurator controls and passes the
 * user's edits to a ConditionsController. The constructor loads limits, conditions and part loads
 * from the controller, listens to its ConditionModifier and registers itself as the controller's
 * View. Dispose undoes that listening and that registration. Conditions go to the controller one
 * at a time as they change, are removed or are added. A part load change sends the whole list of
 * load percentages and then moves the selection to the last entry. Reset replaces the part loads
 * with the controller's reset list.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GarneLio.GTD.PresentationLayer.DataControls;
using Binding = System.Windows.Data.Binding;
using Cursors = System.Windows.Input.Cursors;
using GarneLio.GTD.Common.CustomEventArgs;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;

namespace GarneLio.GTD.PresentationLayer.Views.ProjectSubViews
{
    /// <summary>
    /// Interaction logic for ConditionsView.xaml
    /// </summary>
    public partial class ConditionsView : BaseSubView
    {
        // SubView controller.
        private readonly ConditionsController _conditionsController;

        // Currently selected partload index.
        private int _currentPartloadIndex = 0;
        #region Constructor

        /// <summary>
        /// Both configurator controls share the same ConditionModifier as their DataContext, so
        /// edits made in one show in the other. Both take their limits, conditions and part loads
        /// from the controller.
        /// </summary>
        public ConditionsView(ConditionsController conditionsController)
        {
            // The named controls used below exist only after InitializeComponent, so it must run
            // first.
            InitializeComponent();

            // set the view controller.
            _conditionsController = conditionsController;

            ConditionConfiguratorControl.DataContext = _conditionsController.ConditionModifier;
            PartloadConfiguratorControl.DataContext = _conditionsController.ConditionModifier;

            // Limits are handed to both controls before any condition or part load is added to
            // them.
            ConditionConfiguratorControl.SetConditionsMinMax(_conditionsController);
            PartloadConfiguratorControl.SetPartLoadsMinMax(_conditionsController);
            _conditionsController.GetConditions().ForEach(condition => ConditionConfiguratorControl.AddCondition(condition));
            PartloadConfiguratorControl.AddPartLoads(_conditionsController.GetPartloads());
            // Reset restores the standard part loads and unlocks the part load boxes through
            // ResetButton_Click.
            PartloadConfiguratorControl.btnReset.Click += ResetButton_Click;

            // Every change on the modifier refreshes the condition configurator's shown value.
            _conditionsController.ConditionModifier.PropertyChanged += conditionEditController_PropertyChanged;

            // The controller keeps this reference until Dispose clears it.
            _conditionsController.View = this;
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Make sure that all controls are disposed.
            ConditionConfiguratorControl.Dispose();
            // The controls are disposed before the view lets go of the controller.
            PartloadConfiguratorControl.Dispose();
           
            // After this the controller no longer refers to this view.
            _conditionsController.View = null;
            
            // Unhooking stops the modifier from calling back into a disposed view.
            _conditionsController.ConditionModifier.PropertyChanged -= conditionEditController_PropertyChanged;
        }
        #endregion

        #region eventhandlers

        private void conditionEditController_PropertyChanged(object sender, EventArgs e)
        {
                // A null or empty selected condition name clears the configurator's value instead
                // of showing a blank name.
                if (!string.IsNullOrEmpty(_conditionsController.ConditionModifier.SelectedCondition.Name))
                    {
                        ConditionConfiguratorControl.Value = _conditionsController.ConditionModifier.SelectedCondition.Name;
                    }
                else { ConditionConfiguratorControl.Value = null; }
            
        }

        private void CsrInputBoxControl_ConditionsInputChangedEvent(object sender, ConditionChangedEventArgs e)
        {
            
        }

        private void CmcrInputBoxControl_ConditionInputChangedEvent(object sender, ConditionChangedEventArgs e)
        {
          
        }

        /// <summary>
        /// eventhandler for the Condition ERC Add Request.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PartloadConfiguratorControl_AddConditionRequested(object sender, AddConditionRequestedEventArgs e)
        {
            // Adding a part load unlocks both boxes and fills them from the modifier's current
            // count and name.
            NumberOfPartLoadBox.IsEnabled = true;
            PartloadNameBox.IsEnabled = true;
            NumberOfPartLoadBox.Text = _conditionsController.ConditionModifier.NumberOfPartLoads.ToString();
            PartloadNameBox.Text = _conditionsController.ConditionModifier.PartloadName;
        }

        /// <summary>
        /// The condition handlers hand the configurator's changes to the controller.
        /// </summary>
        private void ConditionConfiguratorControl_ConditionChanged(object sender, ConditionChangedEventArgs e)
        {
            // Null conditions are ignored, so the controller only receives real changes.
            if (e.AmbientCondition != null)
                _conditionsController.ChangeCondition(e.AmbientCondition);
        }

        private void ConditionConfiguratorControl_ConditionRemoved(object sender, ConditionChangedEventArgs e)
        {
            // A null condition is ignored, so nothing is removed for it.
            if (e.AmbientCondition != null)
                _conditionsController.RemoveCondition(e.AmbientCondition);
        }

        private void ConditionConfiguratorControl_AddConditionRequested(object sender, AddConditionRequestedEventArgs e)
        {
            // New conditions from this button are always of the Custom type, created by the
            // controller and then shown.
            ConditionConfiguratorControl.AddCondition(_conditionsController.AddConditionType(ConditionType.Custom));
        }

        /// <summary>
        /// eventhandler for the PartLoad Add and Remove button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PartloadConfiguratorControl_PartloadChanged(object sender, PartloadChangedEventArgs e)
        {
            // The configurator's rows are the project's part loads.
            _conditionsController.ChangePartloads(e.PartloadList.Select(item => item.LoadPercentage).ToList());

            // An empty list or a null first entry leaves the selection unchanged.
            if (e.PartloadList.FirstOrDefault() == null)
            { return; }
            // Growth selects the new last row: with the index at 2 and a list of 4, the index
            // becomes 3 and row 3's percentage is selected. A list whose count equals the index
            // leaves the selection as it is.
            if (e.PartloadList.Count() > _currentPartloadIndex)
            {
                _currentPartloadIndex = e.PartloadList.Count() - 1;
                // Both the part load count and the selected part load take the last row's load
                // percentage.
                _conditionsController.ConditionModifier.NumberOfPartLoads = e.PartloadList[e.PartloadList.Count() - 1].LoadPercentage;

 
                    _conditionsController.ConditionModifier.SelectedPartload = e.PartloadList[e.PartloadList.Count() - 1].LoadPercentage;
            }
            else
                if (e.PartloadList.Count() < _currentPartloadIndex)
            {
                _currentPartloadIndex = e.PartloadList.Count() - 1;
                _conditionsController.ConditionModifier.NumberOfPartLoads = e.PartloadList[e.PartloadList.Count() - 1].LoadPercentage;

                _conditionsController.ConditionModifier.SelectedPartload = e.PartloadList[e.PartloadList.Count() - 1].LoadPercentage;
            }

            var maximumPartLoadHeight = PartloadConfiguratorControl.PartloadListView.Items.Cast<BasePartLoadView>().Select(item => item.ListRowHeight).Concat(new[] { 0.0 }).Max();


            // The list's maximum height is capped at its current rendered height, so later rows
            // scroll rather than grow the list.
            PartloadConfiguratorControl.PartloadListView.MaxHeight = PartloadConfiguratorControl.PartloadListView.ActualHeight;
        }

        private void PartloadConfiguratorControl_PartloadChanged_1(object sender, PartloadChangedEventArgs e)
        {
            // The same handling as PartloadConfiguratorControl_PartloadChanged: the controller
            // gets every row's percentage, then the selection follows the last row.
            _conditionsController.ChangePartloads(e.PartloadList.Select(item => item.LoadPercentage).ToList());

            if (e.PartloadList.FirstOrDefault() == null)
            { return; }
            // A list longer than the index moves the index and selection to the last row.
            if (e.PartloadList.Count() > _currentPartloadIndex)
            {
                _currentPartloadIndex = e.PartloadList.Count() - 1;
                _conditionsController.ConditionModifier.NumberOfPartLoads = e.PartloadList[e.PartloadList.Count() - 1].LoadPercentage;


                _conditionsController.ConditionModifier.SelectedPartload = e.PartloadList[e.PartloadList.Count() - 1].LoadPercentage;
            }
            else
                if (e.PartloadList.Count() < _currentPartloadIndex)
            {
                _currentPartloadIndex = e.PartloadList.Count() - 1;
                _conditionsController.ConditionModifier.NumberOfPartLoads = e.PartloadList[e.PartloadList.Count() - 1].LoadPercentage;

                _conditionsController.ConditionModifier.SelectedPartload = e.PartloadList[e.PartloadList.Count() - 1].LoadPercentage;
            }

            var maximumPartLoadHeight = PartloadConfiguratorControl.PartloadListView.Items.Cast<BasePartLoadView>().Select(item => item.ListRowHeight).Concat(new[] { 0.0 }).Max();


            // The list's height is held at what it now shows.
            PartloadConfiguratorControl.PartloadListView.MaxHeight = PartloadConfiguratorControl.PartloadListView.ActualHeight;
        }

        private void CsrInputBoxControl_ConditionsInputChangedEvent_1(object sender, ConditionChangedEventArgs e)
        {

        }

        private void ConditionConfiguratorControl_ConditionRecommendedPressed(object sender, EventArgs e)
        {
            // Choosing the recommended conditions hides reset and allows the part load count to be
            // edited.
            PartloadConfiguratorControl.btnReset.Visibility = Visibility.Collapsed;
            NumberOfPartLoadBox.IsEnabled = true;

        }

        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            // Reset hides its own button, unlocks both part load boxes and rebuilds the standard
            // part loads.
            PartloadConfiguratorControl.btnReset.Visibility = Visibility.Collapsed;
            NumberOfPartLoadBox.IsEnabled = true;
            PartloadNameBox.IsEnabled = true;
            GenerateCondition();
        }

        /// <summary>
        /// Returns to the standard part loads.
        /// </summary>
        private void GenerateCondition()
        {
            // Clearing first makes the reset list replace the rows rather than add to them.
            PartloadConfiguratorControl.ClearPartLoads();
            PartloadConfiguratorControl.AddPartLoads(_conditionsController.ResetPartloads());
        }

        #endregion
    }
}
