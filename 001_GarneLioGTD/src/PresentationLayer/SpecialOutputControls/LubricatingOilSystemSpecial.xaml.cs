/*
 * A user control that turns the lubricating oil systems offered by the selected engine into a
 * bindable list and keeps InputSelection.SystemOil pointing at a usable entry. The crosshead and
 * torsional vibration damper check box handlers and the oil type selection handler each rerun
 * UpdateLubricatingOilSystem. That method reads and writes the InputSelection set from outside;
 * until it is assigned, or while no engine is selected, the list is just emptied. Rebuilt lists go
 * through the LubricatingOilSystems setter, whose PropertyChanged lets bindings pick up the new
 * collection.
 */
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

        /// <summary>
        /// Initialized so the Count and Clear calls in UpdateLubricatingOilSystem never meet null.
        /// </summary>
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
            if (this.InputSelection == null || this.InputSelection.SelectedEngine == null)
            {
                LubricatingOilSystems.Clear();
                return;
            }

            // With exactly one listed system and no SystemOil chosen, that item is reset to the
            // engine's first offered type with both flags off and becomes SystemOil; First throws
            // if the engine offers no type.
            if (LubricatingOilSystems.Count == 1 && InputSelection.SystemOil == null)
            {
                LubricatingOilSystems[0].LubricatingOilSystemType = InputSelection.SelectedEngine.LubricatingOilSystems.First();
                LubricatingOilSystems[0].TorsionalVibrationDamperF1 = false;
                LubricatingOilSystems[0].CrossheadCoolingLubOilF1 = false;

                // make sure system has correct configuration
                InputSelection.SelectedEngine.SelectLubOilType(LubricatingOilSystems[0].LubricatingOilSystemType);
                InputSelection.SystemOil = LubricatingOilSystems[0];
                return ;
            }

            // Otherwise the list is rebuilt from scratch through the setter, which raises
            // PropertyChanged.
            LubricatingOilSystems = new ObservableCollection<LubricatingOilSystem>();

            var LubricatingOilSystemPossibilities = this.InputSelection.SelectedEngine.LubricatingOilSystems;

            var selectedSystemPossibilities = InputSelection.SystemOil;
            
            // Distinct drops types that compare equal before each is wrapped in a new
            // LubricatingOilSystem, so a repeated type is listed once.
            foreach (var possibility in LubricatingOilSystemPossibilities.Distinct().Select(x =>new LubricatingOilSystem(x)))
            {
                // Without a gland oil system only the crosshead flag carries over from the
                // previous SystemOil; with one, only the damper flag does. E.g. previous crosshead
                // true and damper true: a None item gets damper false and crosshead true, any
                // other gets damper true and crosshead false.
                if (possibility.LubricatingOilSystemType.GlandOilSystem == TriState.None)
                {
                    possibility.TorsionalVibrationDamperF1 = false;
                    possibility.CrossheadCoolingLubOilF1 = selectedSystemPossibilities?.CrossheadCoolingLubOilF1 ?? false;
                }
                else
                {
                    possibility.TorsionalVibrationDamperF1 = selectedSystemPossibilities?.TorsionalVibrationDamperF1 ?? false;
                    possibility.CrossheadCoolingLubOilF1 = false;
                }
                this.LubricatingOilSystems.Add(possibility);
            }

            // SystemOil becomes the first listed item when none was chosen or no listed type's
            // OilConsumptionOwn equals LubOilOwnConsumption; otherwise the previous object stays
            // in SystemOil.
            if (InputSelection.SystemOil == null || LubricatingOilSystems.Where(x => x.LubricatingOilSystemType.OilConsumptionOwn == this.InputSelection.LubOilOwnConsumption).Count() <= 0)
            {
                InputSelection.SystemOil = LubricatingOilSystems.FirstOrDefault();
            }

            // An empty list leaves SystemOil null, and then the selected engine is cleared as
            // well.
            if (InputSelection.SystemOil == null)
            {
                InputSelection.SelectedEngine = null;
            }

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
