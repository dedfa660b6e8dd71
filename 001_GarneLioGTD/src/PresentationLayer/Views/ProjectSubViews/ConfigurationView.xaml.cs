using System;
using System.Windows;
using System.Windows.Controls;
using GarneLio.GTD.PresentationLayer.Common;
using GarneLio.GTD.PresentationLayer.DataControls;
using GarneLio.GTD.BusinessLayer.DataManagers;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.Common.Controls.WindowsAndScreens;
using GarneLio.GTD.Common.Enums;
using Color = GarneLio.GTD.Common.Controls.Enums.Color;
using ColumnDefinition = System.Windows.Controls.ColumnDefinition;
using Colors = GarneLio.GTD.Common.Enums.Colors;
using UserControl = System.Windows.Controls.UserControl;
using GarneLio.GTD.BusinessLayer.SessionLogic;

namespace GarneLio.GTD.PresentationLayer.Views.ProjectSubViews
{
    /// <summary>
    /// Interaction logic for ConfigurationView.xaml
    /// </summary>
    public partial class ConfigurationView : BaseSubView
    {
        // SubView controller.
        private readonly ConfigurationController _configurationController;

        #region Constructor

        /// <summary>
        /// Each panel is bound to its own part of ConfigurationUi. The named elements exist only
        /// after InitializeComponent.
        /// </summary>
        public ConfigurationView(ConfigurationController configurationController)
        {
            InitializeComponent();

            //Setting _configurationController context with configurationController.
            _configurationController = configurationController;

            CylinderPanel.DataContext = _configurationController.ConfigurationUi.CylinderUiUpdater;
            RatingField.DataContext = _configurationController.ConfigurationUi.RatingFieldParameter;
            CmcrInputBoxControl.DataContext = _configurationController.CmcrInputContext;
            CsrInputBoxControl.DataContext = _configurationController.CsrInputContext;
            TuningPanel.DataContext = _configurationController.ConfigurationUi.SelectedTuning;
            OptionPanel.DataContext = _configurationController.ConfigurationUi.SelectedOption;
            
            TurboChargerPanel.DataContext = _configurationController.ConfigurationUi.SelectedTurboCharger;
            
            CoolingSystemPanel.DataContext = _configurationController.ConfigurationUi.SelectedCoolingSystem;

            LubricatingOilSystemPanel.DataContext = _configurationController.ConfigurationUi.SelectedLubricatingOilSystem;

            // Dispose clears View and removes both event handlers, so these registrations and
            // Dispose must stay paired.
            _configurationController.View = this;
            _configurationController.RatingPointChangedEvent += _configurationController_RatingPointChangedEvent;
            _configurationController.LubOilSystemsChangedEvent += _configurationController_LubOilSystemsChangedEvent;

            // Sets the selected item from the selected lubricating oil system's current auxiliary
            // system, after its DataContext is set.
            LubricatingOilSystemPanel.SelectedItem = _configurationController.ConfigurationUi.SelectedLubricatingOilSystem.SelectedAuxiliarySystem;
        }
        #endregion
        #region IDisposable Members

        public void Dispose()
        {
            // Make sure that all controls are disposed.
            CylinderPanel.Dispose();
            RatingField.Dispose();
            CmcrInputBoxControl.Dispose();
            CsrInputBoxControl.Dispose();;
            TuningPanel.Dispose();
            OptionPanel.Dispose();
            LubricatingOilSystemPanel.Dispose();
            CoolingSystemPanel.Dispose();
            TurboChargerPanel.Dispose();
 
            // The handlers are removed and View is cleared after the panels are disposed, so the
            // controller keeps no reference to this view.
            _configurationController.RatingPointChangedEvent -= _configurationController_RatingPointChangedEvent;
            _configurationController.LubOilSystemsChangedEvent -= _configurationController_LubOilSystemsChangedEvent;
            _configurationController.View = null;
        }
        #endregion
        #region Eventhandler

        private void ResetToDefaultButtonClick(object sender, RoutedEventArgs e)
        {
            // The confirmation uses the red palette and the Error status because the reset throws
            // away every configuration change.
            var dialogWindow = new OkCancelDialogWindow(new Palette
                                                           {
                                                               PrimaryColor = _configurationController.Project.DisplayArea.RedPrimaryColor,
                                                               LightColor = _configurationController.Project.DisplayArea.RedLightColor,
                                                               DarkColor = _configurationController.Project.DisplayArea.RedDarkColor,
                                                               ErrorForegroundColor = _configurationController.Project.DisplayArea.RedDarkColor,
                                                               ErrorShadowColor = _configurationController.Project.DisplayArea.TransparentRedColor,
                                                           },
                                                        Colors.TransparentRed,
                                                        Status.Error,
                                                        "Reset to default", "All configuration changes will be lost, reset to default?","Yes","No");

            var dialogResult = dialogWindow.ShowDialog();
            
            // ShowDialog returns a nullable bool. Only an explicit true (Yes) goes on to reset,
            // while No or closing the dialog (false or null) leaves the configuration unchanged.
            if (dialogResult == null || !dialogResult.Value)
            {
                return;
            }

            // The reset has to come before the refresh below, or the view would show values from
            // before the reset.
            _configurationController.ResetToDefaultConfiguration();

            // Make sure that the right Performance Parameters are shown in the view.
            _configurationController.ShowValuesForCurrentCondition();
        }
      
        private void _configurationController_RatingPointChangedEvent(object sender, RatingPointChangedEventArgs e)
        {
            // Update the displayed Performance Parameters.
            _configurationController.ShowValuesForCurrentCondition();
        }

        /// <summary>
        /// A change of lubricating oil system affects the catalytic, cylinder and piston group oil
        /// consumption of the selected condition. These are recalculated before the view is
        /// refreshed, so the refresh shows the new values.
        /// </summary>
        private void _configurationController_LubOilSystemsChangedEvent(object sender, LubOilSystemsChangedEventArgs e)
        {
            var performanceParameters = _configurationController.ConfigurationUi.SelectedCondition.PerformanceParameters;

            performanceParameters.CalculateCatalyticOilConsumption(_configurationController.ConfigurationUi.SelectedCondition);
            performanceParameters.CalculateCylinderOilConsumption(_configurationController.ConfigurationUi.SelectedCondition);
            performanceParameters.CalculatePistonGroupOilConsumption(_configurationController.ConfigurationUi.SelectedCondition);

            _configurationController.ShowValuesForCurrentCondition();

        }

        /// <summary>
        /// The selection handlers only pass the event data on to the controller, which holds the
        /// selection logic.
        /// </summary>
        private void CylinderPanel_CylinderSelectionChanged(object sender, CylinderSelectionChangedEventArgs e)
        {
            _configurationController.SelectCylinder(e.SelectedIndex);
        }

        private void TuningPanel_TuningSelectionChanged(object sender, TuningSelectionChangedEventArgs tuningSelectionChangedEventArgs)
        {
            _configurationController.SelectTuning(tuningSelectionChangedEventArgs);
        }

        private void OptionPanel_OptionSelectionChanged(object sender, OptionSelectionChangedEventArgs optionSelectionChangedEventArgs)
        {
            _configurationController.SelectOption(optionSelectionChangedEventArgs);
        }

        private void TurboChargerPanel_TurboChargerSelectionChanged(object sender, TurboChargerSelectionChangedEventArgs turboChargerSelectionChangedEventArgs)
        {
            _configurationController.SelectTurboCharger(turboChargerSelectionChangedEventArgs);
        }


        private void TurboChargerCountPanel_TurboChargerCountChanged(object sender, TurboChargerSizeChangedEventArgs e)
        {
            _configurationController.SelectTurboChargerSize(e);
        }

        private void CoolingSystemPanel_AuxiliarySystemChanged(object sender, AuxiliarySystemChangedEventArgs e)
        {
            _configurationController.SelectCoolingSystem(e);
        }

        private void LubOilSystemPanel_AuxiliarySystemChanged(object sender, AuxiliarySystemChangedEventArgs e)
        {
            _configurationController.SelectLubricatingOilSystem(e);
        }

        #endregion
    }
}
