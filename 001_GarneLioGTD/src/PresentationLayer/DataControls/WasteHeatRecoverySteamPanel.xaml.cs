using System.Windows;
using System.Windows.Controls;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Interaction logic for WasteHeatRecoverySteamPanel.xaml: shows the project's waste heat recovery steam and reports edits to its controller.
    /// </summary>
    public partial class WasteHeatRecoverySteamPanel : UserControl
    {
        private AuxiliaryController _panelController;

        public WasteHeatRecoverySteamPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The controller whose waste heat recovery steam the panel shows; the panel's edits are reported to it.
        /// </summary>
        public AuxiliaryController PanelController
        {
            get { return _panelController; }
            set
            {
                _panelController = value;
                _panelController.WhrSystemChanged += (sender, e) => DataContext = _panelController.GetWasteHeatRecoveryInfo()?.WhrSteamInfo ?? new WasteHeatRecoverySteamInfo { BoilerInfoSteam = new ExhaustGasInfo() };
                DataContext = _panelController.GetWasteHeatRecoveryInfo()?.WhrSteamInfo ?? new WasteHeatRecoverySteamInfo { BoilerInfoSteam = new ExhaustGasInfo() };
            }
        }

        /// <summary>
        /// Runs when an entry loses the focus or a choice is clicked, after the binding has written the value.
        /// </summary>
        private void Value_Changed(object sender, RoutedEventArgs e)
        {
            _panelController.ValidateWhrSteamInfoChanges((WasteHeatRecoverySteamInfo)DataContext);
        }
    }
}
