using System.Windows;
using System.Windows.Controls;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Interaction logic for WasteHeatRecoveryPanel.xaml: shows the project's waste heat recovery and reports edits to its controller.
    /// </summary>
    public partial class WasteHeatRecoveryPanel : UserControl
    {
        private AuxiliaryController _panelController;

        public WasteHeatRecoveryPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The controller whose waste heat recovery the panel shows; the panel's edits are reported to it.
        /// </summary>
        public AuxiliaryController PanelController
        {
            get { return _panelController; }
            set
            {
                _panelController = value;
                _panelController.WhrSystemChanged += (sender, e) => DataContext = _panelController.GetWasteHeatRecoveryInfo();
                DataContext = _panelController.GetWasteHeatRecoveryInfo();
            }
        }

        /// <summary>
        /// Runs when an entry loses the focus or a choice is clicked, after the binding has written the value.
        /// </summary>
        private void Value_Changed(object sender, RoutedEventArgs e)
        {
            _panelController.InformWasteHeatRecoveryInfoChanged();
        }
    }
}
