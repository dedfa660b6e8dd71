using System.Windows;
using System.Windows.Controls;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Interaction logic for LpScrPanel.xaml: shows the project's low pressure SCR and reports edits to its controller.
    /// </summary>
    public partial class LpScrPanel : UserControl
    {
        private AuxiliaryController _panelController;

        public LpScrPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The controller whose low pressure SCR the panel shows; the panel's edits are reported to it.
        /// </summary>
        public AuxiliaryController PanelController
        {
            get { return _panelController; }
            set
            {
                _panelController = value;
                _panelController.LpScrChanged += (sender, e) => DataContext = _panelController.GetLpScrInfo();
                DataContext = _panelController.GetLpScrInfo();
            }
        }

        /// <summary>
        /// Runs when an entry loses the focus or a choice is clicked, after the binding has written the value.
        /// </summary>
        private void Value_Changed(object sender, RoutedEventArgs e)
        {
            _panelController.ValidateLpScrChanges((LpScrInfo)DataContext);
        }
    }
}
