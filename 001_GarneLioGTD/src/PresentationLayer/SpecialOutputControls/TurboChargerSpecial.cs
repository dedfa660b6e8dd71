using System.Windows;
using System.Windows.Controls;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.DataObjects;
using System.Collections.ObjectModel;

namespace GarneLio.GTD.PresentationLayer.SpecialOutputControls
{
    public partial class TurboChargerSpecial : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        private InputSelection inputSelection;
        private ObservableCollection<TurboCharger> turboChargers;
        private ObservableCollection<ScavengeAirCooler> scavengeAirCoolers;
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        public TurboChargerSpecial()
        {
            // Creates both ComboBoxes from XAML. The named fields stay null until this call
            // returns.
            InitializeComponent();
        }

        public InputSelection InputSelection
        {
            get { return null; }
            set { }
        }

        public ObservableCollection<TurboCharger> TurboChargers
        {
            get { return null; }
            set { }
        }

        public ObservableCollection<ScavengeAirCooler> ScavengeAirCoolers
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Wired by name from the XAML SelectionChanged attribute. Renaming this method means
        /// changing the markup too.
        /// </summary>
        private void TurboChargerSelectionBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void ScavengeAirCoolerSelectionBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs each time the turbocharger box enters the visual tree, which can be more than once.
        /// </summary>
        private void TurboChargerSelectionBox_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add { }
            remove { }
        }

        private void RaisePropertyChanged(string propertyName)
        {
        }

        private bool TcIdIsValid(TurboCharger t)
        {
            return true;
        }

        private bool ScavengeAirCoolerIsValid(ScavengeAirCooler t)
        {
            return true;
        }
    }
}
