using System.Windows;
using System.Windows.Controls;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Interaction logic for GasFuelPanel.xaml: shows the project's gas fuel settings and reports edits to its controller.
    /// </summary>
    public partial class GasFuelPanel : UserControl
    {
        private AuxiliaryController _panelController;

        public GasFuelPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The controller whose gas fuel settings the panel shows; the panel's edits are reported to it.
        /// </summary>
        public AuxiliaryController PanelController
        {
            get { return _panelController; }
            set
            {
                _panelController = value;
                _panelController.GasFuelInfoChanged += (sender, e) => DataContext = _panelController.GetGasFuelInfo();
                DataContext = _panelController.GetGasFuelInfo();
            }
        }

        /// <summary>
        /// Runs when an entry loses the focus or a choice is clicked, after the binding has written the value.
        /// </summary>
        private void Value_Changed(object sender, RoutedEventArgs e)
        {
            _panelController.InformGasFuelInfoChanged();
        }
    }
}
