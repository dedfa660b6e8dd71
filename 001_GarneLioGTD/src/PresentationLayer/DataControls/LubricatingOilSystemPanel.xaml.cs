using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Interaction logic for LubricatingOilSystemPanel.xaml: shows the project's lubricating oil system and reports edits to its controller.
    /// </summary>
    public partial class LubricatingOilSystemPanel : UserControl
    {
        private AuxiliaryController _panelController;

        public LubricatingOilSystemPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The controller whose lubricating oil system the panel shows; the panel's edits are reported to it.
        /// </summary>
        public AuxiliaryController PanelController
        {
            get { return _panelController; }
            set
            {
                _panelController = value;
                _panelController.LubricatingOilSystemChanged += (sender, e) => DataContext = _panelController.GetActiveLubricatingOilSystem();
                DataContext = _panelController.GetActiveLubricatingOilSystem();
            }
        }

        /// <summary>
        /// Runs when an entry loses the focus or a choice is clicked, after the binding has written the value.
        /// </summary>
        private void Value_Changed(object sender, RoutedEventArgs e)
        {
            _panelController.InformLubOilSystemChanged();
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Occurs when another system is chosen in the chooser.
        /// </summary>
        public event EventHandler<AuxiliarySystemChangedEventArgs> AuxiliarySystemChanged;

        /// <summary>
        /// The systems to choose from. Once they are given the panel is a chooser: it shows them
        /// instead of the values of the active system.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get { return SystemChooser.ItemsSource; }
            set
            {
                SystemChooser.ItemsSource = value;
                SystemChooser.Visibility = Visibility.Visible;
                Values.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The system chosen in the chooser.
        /// </summary>
        public object SelectedItem
        {
            get { return SystemChooser.SelectedItem; }
            set { SystemChooser.SelectedItem = value; }
        }

        private void SystemChooser_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SystemChooser.SelectedItem is IAuxiliarySystem auxiliarySystem)
                AuxiliarySystemChanged?.Invoke(this, new AuxiliarySystemChangedEventArgs(auxiliarySystem));
        }
    }
}
