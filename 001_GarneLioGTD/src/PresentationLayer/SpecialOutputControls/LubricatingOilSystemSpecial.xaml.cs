using System;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.DataObjects;
using System.Collections.ObjectModel;

namespace GarneLio.GTD.PresentationLayer.SpecialOutputControls
{
    /// <summary>
    /// Interaction logic for LubricatingOilSystemSpecial.xaml
    /// </summary>
    public partial class LubricatingOilSystemSpecial : UserControl, INotifyPropertyChanged
    {
        #region Properties

        private InputSelection _InputSelection;

        private ObservableCollection<LubricatingOilSystem> lubricatingOilSystems = new ObservableCollection<LubricatingOilSystem>();

        /// <summary>
        /// Property to the InputSelctionobject
        /// </summary>
        public InputSelection InputSelection
        {
            get
            {
                return _InputSelection;
            }
            set
            {
                _InputSelection = value;
            }
        }


        /// <summary>
        /// The setter raises PropertyChanged, so replacing the whole collection rebinds. Add and
        /// Clear notify through ObservableCollection.
        /// </summary>
        public ObservableCollection<LubricatingOilSystem> LubricatingOilSystems { get => lubricatingOilSystems; set { lubricatingOilSystems = value; OnPropertyChanged(nameof(LubricatingOilSystems)); } }
        #endregion

        #region Constructors
        public LubricatingOilSystemSpecial()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Function to check and update the internal lubrication oil system object to resemble a possibility for the currently loaded engine
        /// </summary>
        private void UpdateLubricatingOilSystem()
        {
            // With no engine the options are emptied; the project's system is left as it is.
            if (this.InputSelection == null || this.InputSelection.Engine == null)
            {
                LubricatingOilSystems.Clear();
                return;
            }

            // A new instance goes through the setter so the bound list is replaced, not cleared.
            LubricatingOilSystems = new ObservableCollection<LubricatingOilSystem>();

            // The possibilities are the systems offered in the box (see
            // SpecialOutputWindow.SetAvailableLubricatingOilSystem).
            var LubricatingOilSystemPossibilities = ComboBoxInputBox.ItemsSource?.Cast<LubricatingOilSystem>() ?? Enumerable.Empty<LubricatingOilSystem>();

            // Duplicate systems are dropped by the system's own equality before copying. Each copy
            // takes the crosshead pump and damper flags of the check boxes.
            foreach (var possibility in LubricatingOilSystemPossibilities.Distinct().Select(x => (LubricatingOilSystem)x.Clone()))
            {
                possibility.InclusiveCrPump = CrossheadPumpCheckBox.IsChecked == true;
                possibility.InclusiveTorsVibDamper = TorsVibDamperCheckBox.IsChecked == true;
                this.LubricatingOilSystems.Add(possibility);
            }

            // The option chosen in the box becomes the project's system; the first option when
            // none is chosen.
            InputSelection.LubricatingOilSystem = LubricatingOilSystems.FirstOrDefault(x => x.Equals(ComboBoxInputBox.SelectedItem)) ?? LubricatingOilSystems.FirstOrDefault();

            return ;
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Properties
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region EventHandler

        /// <summary>
        /// Eventhandler for when the checkbox with the cross head pump check has been checked
        /// Calls the UpdateLubricatingOilSystem function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CrosshandPumpCheckEvent(object sender, RoutedEventArgs e)
        {
            UpdateLubricatingOilSystem();
        }

        /// <summary>
        /// EventHandler for when the checkbox with the torsional vibration damper is checked
        /// Calls the UpdateLubricatingOilSystem function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TorsVibDamperCheckEvent(object sender, RoutedEventArgs e)
        {
            UpdateLubricatingOilSystem();
        }

        private void LubOilTypeSelectionEvent(object sender, SelectionChangedEventArgs e)
        {
            UpdateLubricatingOilSystem();
        }
        #endregion
    }
}
