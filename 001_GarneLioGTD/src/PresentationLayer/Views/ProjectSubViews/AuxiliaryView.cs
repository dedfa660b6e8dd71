using System;
using System.Windows;
using System.Windows.Controls;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.PresentationLayer.DataControls;
using GarneLio.GTD.PresentationLayer.Graphics.OxyPlotGraphs;
using GarneLio.GTD.DataAccessLayer.Entities.Constants;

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
            CoolingSystemPanel.PanelController = _auxiliaryController.CoolingSystemController;

            // configure the waste heat recovery panel
            WasteHeatRecoveryPanel.PanelController = _auxiliaryController.WasteHeatRecoveryController;

            // configure the waste heat recovery steam panel
            WasteHeatRecoverySteamPanel.PanelController = _auxiliaryController.WasteHeatRecoverySteamController;

            // configure the fuel oil panel
            FuelOilPanel.PanelController = _auxiliaryController.FuelOilController;

            // configure the starting air panel
            StartingAirPanel.PanelController = _auxiliaryController.StartingAirController;

            // configure the gas fuel panel
            GasFuelPanel.PanelController = _auxiliaryController.GasFuelController;

            // configure the lubrication system panel
            LubricatingOilSystemPanel.PanelController = _auxiliaryController.LubricatingOilSystemController;

            // configure the ventilation panel
            VentilationPanel.PanelController = _auxiliaryController.VentilationController;

            // configure the low pressure SCR panel
            LpScrPanel.PanelController = _auxiliaryController.LPScRController;

            //Ictercontroller data
            IcerPanel.PanelController = _auxiliaryController.IcerController;

            //Scrubbercontroller data
            ScrubberPanel.PanelController = _auxiliaryController.ScrubberController;

            // configure the exhaust gas
            ExhaustGasPanel.PanelController = _auxiliaryController.ExhaustGasController;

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
            // tree, and each time a rescale is triggered.
            _auxiliaryController.ExhaustGasController.FireRescale();
        }


        #endregion
    }
}
