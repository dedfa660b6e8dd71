using System;
using System.Windows;
using System.Windows.Controls;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.PresentationLayer.DataControls;

namespace GarneLio.GTD.PresentationLayer.Views.ProjectSubViews
{
    /// <summary>
    /// Interaction logic for Auxiliary subview
    /// </summary>
    public partial class AuxiliaryView : BaseSubView
    {
        #region Fields

        private AuxiliaryController _auxiliaryController;
        private bool _isDisposed;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public AuxiliaryView(AuxiliaryController auxiliaryController)
        {
            // The controller is stored before the panels are wired. A null controller throws at
            // the first PanelController assignment.
            _auxiliaryController = auxiliaryController;

            // The named panels are null until InitializeComponent has run, so every assignment
            // below depends on this order.
            InitializeComponent();

            // configure the cooling system panel
            CoolingSystemPanel.PanelController = _auxiliaryController;

            // configure the waste heat recovery panel
            WasteHeatRecoveryPanel.PanelController = _auxiliaryController;

            // configure the waste heat recovery steam panel
            WasteHeatRecoverySteamPanel.PanelController = _auxiliaryController;

            // configure the fuel oil panel
            FuelOilPanel.PanelController = _auxiliaryController;

            // configure the starting air panel
            StartingAirPanel.PanelController = _auxiliaryController;

            // configure the gas fuel panel
            GasFuelPanel.PanelController = _auxiliaryController;

            // configure the lubrication system panel
            LubricatingOilSystemPanel.PanelController = _auxiliaryController;

            // configure the ventilation panel
            VentilationPanel.PanelController = _auxiliaryController;

            // configure the low pressure SCR panel
            LpScrPanel.PanelController = _auxiliaryController;

            //Ictercontroller data
            IcerPanel.PanelController = _auxiliaryController;

            //Scrubbercontroller data
            ScrubberPanel.PanelController = _auxiliaryController;

            // configure the exhaust gas
            ExhaustGasPanel.PanelController = _auxiliaryController;

            // init auto scroll
            ExhaustGasPanel.AutoScrollToAffectedComponents += AutoScrollToAffectedComponents;

            // init on exhausted gas loaded for initial scaling
            ExhaustGasPanel.Loaded += ExhaustGasPanel_Loaded;

            // fire the event
            OnViewInitialized(new EventArgs());
        }

        /// <summary>
        /// Releases the event subscriptions of the view
        /// </summary>
        public void Dispose()
        {
            // A second Dispose call does nothing, so detaching twice is harmless.
            if (_isDisposed)
                return;

            // Both handlers attached in the constructor are removed, so ExhaustGasPanel no longer
            // holds references to this view.
            ExhaustGasPanel.AutoScrollToAffectedComponents -= AutoScrollToAffectedComponents;
            ExhaustGasPanel.Loaded -= ExhaustGasPanel_Loaded;

            _isDisposed = true;
        }

        #region EventHandlers

        /// <summary>
        /// Trigger rescaling when eventvals are loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExhaustGasPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // WPF can raise Loaded more than once, for example when the panel re-enters the visual
            // tree, and each time the values are shown again, scaled to the CMCR power.
            ExhaustGasPanel.ChangeExhaustGasInformation(_auxiliaryController.GetExhaustGasInfo(), _auxiliaryController.GetPowerCmcr());
        }

        /// <summary>
        /// Brings the panel whose change affects other components into view.
        /// </summary>
        private void AutoScrollToAffectedComponents(object sender, EventArgs e)
        {
            ((FrameworkElement)sender).BringIntoView();
        }


        #endregion
    }
}
