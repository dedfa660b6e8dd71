/*
 * A panel for picking an InputSelection's turbocharger and scavenge air cooler from two combo
 * boxes. On Loaded, the boxes are set to the selection's current items. Later selection changes
 * write the chosen item back, and only a turbocharger change also raises the engine-changed event.
 * The properties raise PropertyChanged on every set, through handlers kept in a private field.
 */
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
            InitializeComponent();
        }

        public InputSelection InputSelection
        {
            get { return inputSelection; }
            // Notifies on every assignment, including one that assigns the same object.
            set { inputSelection = value; RaisePropertyChanged(nameof(InputSelection)); }
        }

        public ObservableCollection<TurboCharger> TurboChargers
        {
            get { return turboChargers; }
            set { turboChargers = value; RaisePropertyChanged(nameof(TurboChargers)); }
        }

        public ObservableCollection<ScavengeAirCooler> ScavengeAirCoolers
        {
            get { return scavengeAirCoolers; }
            set { scavengeAirCoolers = value; RaisePropertyChanged(nameof(ScavengeAirCoolers)); }
        }

        private void TurboChargerSelectionBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Another turbocharger chosen becomes the project's, an input change as a condition's.
            if (InputSelection != null && ComboBoxInputBox.SelectedItem is TurboCharger turboCharger && TcIdIsValid(turboCharger) && turboCharger != InputSelection.TurboCharger)
            {
                // When Loaded sets the box to the already chosen turbocharger, this handler still
                // fires, but the inequality test in the condition stops it from raising the engine
                // event.
                InputSelection.TurboCharger = turboCharger;
                // The new turbocharger is stored before the event is raised, so handlers read the
                // new value.
                InputSelection.RaiseEngineChangedEvent();
            }
        }

        private void ScavengeAirCoolerSelectionBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Unlike the turbocharger, a cooler change raises no event and is assigned even when
            // it equals the current one.
            if (InputSelection != null && ScavengeAirCoolerSelectionBox.SelectedItem is ScavengeAirCooler scavengeAirCooler && ScavengeAirCoolerIsValid(scavengeAirCooler))
                InputSelection.ScavengeAirCooler = scavengeAirCooler;
        }

        private void TurboChargerSelectionBox_Loaded(object sender, RoutedEventArgs e)
        {
            // Shows the project's turbocharger and scavenge air cooler.
            ComboBoxInputBox.SelectedItem = InputSelection?.TurboCharger;
            // With no InputSelection, both boxes get null and show no selection.
            ScavengeAirCoolerSelectionBox.SelectedItem = InputSelection?.ScavengeAirCooler;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the field is null and the call does nothing.
            propertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private bool TcIdIsValid(TurboCharger t)
        {
            // Accepts every turbocharger, so this check never blocks a selection; the cooler check
            // below does the same.
            return true;
        }

        private bool ScavengeAirCoolerIsValid(ScavengeAirCooler t)
        {
            return true;
        }
    }
}
