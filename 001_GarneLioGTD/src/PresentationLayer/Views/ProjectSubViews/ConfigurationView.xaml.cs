using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using GarneLio.GTD.PresentationLayer.DataControls;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using ColumnDefinition = System.Windows.Controls.ColumnDefinition;
using UserControl = System.Windows.Controls.UserControl;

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
        /// Each panel shows its own part of the controller's configuration and hands the user's
        /// choice back to it. The named elements exist only after InitializeComponent. The
        /// controller lives as long as the project and its views, so the handlers stay attached.
        /// </summary>
        public ConfigurationView(ConfigurationController configurationController)
        {
            InitializeComponent();

            //Setting _configurationController context with configurationController.
            _configurationController = configurationController;

            _configurationController.CylinderChanged += (sender, e) => CylinderPanel.ChangeCylinderItems(e.CylidnerItems);
            // The controller names the rating field it changed to; the view draws the configuration's.
            _configurationController.RatingFieldChanged += (sender, e) => RatingField.DataContext = e.RatingField ?? _configurationController.GetRatingField(_configurationController.CurrentConfiguration);
            _configurationController.ShowRestrictedAreas += (sender, e) => ShowRestrictedAreas(e.RestrictedAreas);
            CmcrInputBoxControl.CmcrChanged += (sender, e) => _configurationController.ChangeRatingPoint(e.RatingPoint.X, e.RatingPoint.Y, true);
            CsrInputBoxControl.CsrChanged += (sender, e) => _configurationController.ChangeCsr(CsrInputBoxControl.CsrValue);
            _configurationController.TuningsChanged += (sender, e) => TuningPanel.ChangeTunings(e.SpecificationItems);
            _configurationController.OptionsChanged += (sender, e) => OptionPanel.DataContext = e.SpecificationItems;
            
            _configurationController.TurboChargersChanged += (sender, e) => TurboChargerPanel.ChangeTurboChargers(e.TurboChargerItems);
            TurboChargerPanel.SizeChanged += TurboChargerCountPanel_TurboChargerCountChanged;
            
            _configurationController.CoolingSystemsChanged += (sender, e) =>
            {
                CoolingSystemPanel.ItemsSource = e.CoolingSystems;
                CoolingSystemPanel.SelectedItem = e.SelectedCoolingSystem;
            };

            // Dispose clears View and removes both event handlers, so these registrations and
            // Dispose must stay paired.
            _configurationController.View = this;
            _configurationController.RatingPointChanged += _configurationController_RatingPointChangedEvent;
            _configurationController.LubOilSystemsChanged += _configurationController_LubOilSystemsChangedEvent;

            // Sets the selected item from the current configuration's lubricating oil system.
            LubricatingOilSystemPanel.SelectedItem = _configurationController.InputSelection.LubricatingOilSystem;

            // A configuration built before this view (an opened project's, or one whose engine was chosen first) is
            // shown now: choosing the current cylinder number again raises the panels' events, and the tunings and
            // options, raised only when they change, come from the controller's getters.
            if (_configurationController.CurrentConfiguration != null)
            {
                _configurationController.ChangeCylinder(_configurationController.CurrentConfiguration.Cylinders.First().Key);
                TuningPanel.ChangeTunings(_configurationController.GetTuningItems());
                OptionPanel.DataContext = _configurationController.GetOptionItems();
            }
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
            _configurationController.RatingPointChanged -= _configurationController_RatingPointChangedEvent;
            _configurationController.LubOilSystemsChanged -= _configurationController_LubOilSystemsChangedEvent;
            _configurationController.View = null;
        }
        #endregion
        #region Eventhandler

        private void ResetToDefaultButtonClick(object sender, RoutedEventArgs e)
        {
            // The confirmation uses the error icon because the reset throws away every
            // configuration change.
            var dialogResult = MessageBox.Show("All configuration changes will be lost, reset to default?", "Reset to default", MessageBoxButton.YesNo, MessageBoxImage.Error);
            
            // Only an explicit Yes goes on to reset, while No leaves the configuration unchanged.
            if (dialogResult != MessageBoxResult.Yes)
            {
                return;
            }

            // The controller reports the reset configuration through its change events, which
            // refresh the panels.
            _configurationController.ReinitializeCurrentConfiguration();
        }
      
        private void _configurationController_RatingPointChangedEvent(object sender, RatingPointChangedEventArgs e)
        {
            // Show the rating point the controller settled on.
            CmcrInputBoxControl.Speed = e.RatingPoint.X;
            CmcrInputBoxControl.Power = e.RatingPoint.Y;
        }

        /// <summary>
        /// A change of lubricating oil systems shows the systems now available and the selected
        /// one; the oil consumptions follow from them in the computation.
        /// </summary>
        private void _configurationController_LubOilSystemsChangedEvent(object sender, LubOilSystemsChangedEventArgs e)
        {
            LubricatingOilSystemPanel.ItemsSource = e.LubricatingOilSystems;
            LubricatingOilSystemPanel.SelectedItem = e.SelectedLubricatingOilSystems;
        }

        /// <summary>
        /// Draws the restricted areas over the rating field, scaled as the rating field scales the
        /// configuration's points (speed across, power upwards); the areas drawn before go.
        /// </summary>
        private void ShowRestrictedAreas(List<List<IRatingFieldPoint>> restrictedAreas)
        {
            var canvas = (Canvas)RatingField.Outline.Parent;
            canvas.Children.RemoveRange(1, canvas.Children.Count - 1);
            var field = _configurationController.GetRatingField(_configurationController.CurrentConfiguration);
            foreach (var area in restrictedAreas)
                canvas.Children.Add(new Polygon { Fill = Brushes.LightGray, Points = new PointCollection(RatingField.Scale(area, field)) });
        }

        /// <summary>
        /// The selection handlers only pass the event data on to the controller, which holds the
        /// selection logic.
        /// </summary>
        private void CylinderPanel_CylinderSelectionChanged(object sender, CylinderSelectionChangedEventArgs e)
        {
            _configurationController.ChangeCylinder(e.CylinderItem.CylinderNumber);
        }

        private void TuningPanel_TuningSelectionChanged(object sender, TuningSelectionChangedEventArgs tuningSelectionChangedEventArgs)
        {
            _configurationController.ChangeTuning(tuningSelectionChangedEventArgs.Tuning);
        }

        private void OptionPanel_OptionSelectionChanged(object sender, OptionSelectionChangedEventArgs optionSelectionChangedEventArgs)
        {
            _configurationController.ChangeOptions(optionSelectionChangedEventArgs.Option, optionSelectionChangedEventArgs.Selected);
        }

        private void TurboChargerPanel_TurboChargerSelectionChanged(object sender, TurboChargerSelectionChangedEventArgs turboChargerSelectionChangedEventArgs)
        {
            _configurationController.ChangeTurboCharger(turboChargerSelectionChangedEventArgs.TurboChargerId, turboChargerSelectionChangedEventArgs.ScavengeAirCoolerId);
        }


        private void TurboChargerCountPanel_TurboChargerCountChanged(object sender, TurboChargerSizeChangedEventArgs e)
        {
            _configurationController.ChangeTurboChargerSize(e.TurboChargerName);
        }

        private void CoolingSystemPanel_AuxiliarySystemChanged(object sender, AuxiliarySystemChangedEventArgs e)
        {
            _configurationController.ChangeCoolingSystem(e.AuxiliarySystem);
        }

        private void LubOilSystemPanel_AuxiliarySystemChanged(object sender, AuxiliarySystemChangedEventArgs e)
        {
            _configurationController.ChangeLubricatingOilSystem(e.AuxiliarySystem);
        }

        #endregion
    }
}
