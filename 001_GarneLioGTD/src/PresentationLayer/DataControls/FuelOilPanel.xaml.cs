/*
 * Shows the fuel oil settings of an AuxiliaryController and reports option changes back to it.
 * Assigning PanelController writes the controller's dual fuel gas flag as "1" or "0" into
 * Application.Current.Properties. It also subscribes ShowFuelOilInfo to FuelOilChanged, wires
 * Changed to InformFuelOilInfoChanged and fills the panel. ShowFuelOilInfo reloads the info, sets
 * the three availability flags and then the text fields. The option Checked handlers read the
 * stored flag back to show or hide the viscosity and settling tank rows before raising Changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Interaction logic for FuelOilPanel.xaml
    /// </summary>
    public partial class FuelOilPanel : UserControl, INotifyPropertyChanged
    {
        #region private members

        private FuelOilInfo _fuelOilInfo;

        private string _maxRefViscosity50;
        private string _settlingTankTime;
        private string _servicingTankTime;

        private bool _hfoChecked;
        private bool _mdoChecked;
        private bool _mgoChecked;
        #endregion

        public FuelOilPanel()
        {
            InitializeComponent();
            // Bindings under PanelRoot resolve against this instance's properties, so each setter
            // raises PropertyChanged.
            PanelRoot.DataContext = this;
        }

        #region public members

        /// <summary>
        /// Replaced on every ShowFuelOilInfo call with the controller's current object. The MDO and
        /// MGO handlers write SettlingTankEnabled into it directly.
        /// </summary>
        public FuelOilInfo CurrentFuelOilInfo
        {
            get { return _fuelOilInfo; }
            set { _fuelOilInfo = value; }
        }

        public string MaxReferenceViscosity50
        {
            get { return _maxRefViscosity50; }
            set
            {
                if (value != _maxRefViscosity50)
                {
                    _maxRefViscosity50 = value;
                    OnPropertyChanged(nameof(MaxReferenceViscosity50));
                }
            }
        }
        public string SettlingTankOperationTime
        {
            get { return _settlingTankTime; }
            set
            {
                if (value != _settlingTankTime)
                {
                    _settlingTankTime = value;
                    OnPropertyChanged(nameof(SettlingTankOperationTime));
                }
            }
        }
        public string ServiceTankOperationTime
        {
            get { return _servicingTankTime; }
            set
            {
                if (value != _servicingTankTime)
                {
                    _servicingTankTime = value;
                    OnPropertyChanged(nameof(ServiceTankOperationTime));
                }
            }
        }

        
        public bool HfoAvailable
        {
            get { return _hfoChecked; }
            set
            {
                if (value != _hfoChecked)
                {
                    _hfoChecked = value;
                    OnPropertyChanged(nameof(HfoAvailable));
                }
            }
        }

        public bool MdoAvailable
        {
            get { return _mdoChecked; }
            set
            {
                if (value != _mdoChecked)
                {
                    _mdoChecked = value;
                    OnPropertyChanged(nameof(MdoAvailable));
                }
            }
        }

        public bool MgoAvailable
        {
            get { return _mgoChecked; }
            set
            {
                if (value != _mgoChecked)
                {
                    _mgoChecked = value;
                    OnPropertyChanged(nameof(MgoAvailable));
                }
            }
        }

        /// <summary>
        /// A null info gives an empty viscosity text. The two tank times are written only for dual
        /// fuel gas types and only when the value read is not null. Otherwise the previous text
        /// stays, because nothing here clears it. ToString without a culture formats with the
        /// current culture.
        /// </summary>
        public void ChangeFuelOilInformation(FuelOilInfo fuelOilInfo, bool isDualFuelGasType)
        {
            MaxReferenceViscosity50 = fuelOilInfo?.MaxReferenceViscosity50.ToString() ?? string.Empty;

            if (isDualFuelGasType)
            {
                if (fuelOilInfo?.SettlingTankOperationTime != null)
                    SettlingTankOperationTime = fuelOilInfo.SettlingTankOperationTime.ToString();

                if (fuelOilInfo?.ServiceTankOperationTime != null)
                    ServiceTankOperationTime = fuelOilInfo.ServiceTankOperationTime.ToString();
            }
        }

        private AuxiliaryController _panelController;

        /// <summary>
        /// The controller whose fuel oil settings the panel shows; the panel's changes are reported to it.
        /// It also stores whether the engine is a dual fuel gas type, which the option handlers read.
        /// </summary>
        public AuxiliaryController PanelController
        {
            get { return _panelController; }
            set
            {
                _panelController = value;
                // Application.Current.Properties is shared by the whole application, so the panel
                // that was last given a controller sets the flag that every FuelOilPanel's option
                // handlers read. Those handlers call ToString on this entry, so a controller has
                // to be assigned before any option is checked.
                Application.Current.Properties[PresenterConstants.CurrentDualFuelType] = _panelController.IsDualFuelGasType() ? "1" : "0";
                _panelController.FuelOilChanged += (sender, e) => ShowFuelOilInfo();
                Changed += (sender, e) => _panelController.InformFuelOilInfoChanged();
                ShowFuelOilInfo();
            }
        }

        private void ShowFuelOilInfo()
        {
            CurrentFuelOilInfo = _panelController.GetFuelOilInfo();
            // A missing info counts as no fuel available, so all three flags become false.
            HfoAvailable = CurrentFuelOilInfo?.HfoAvailable ?? false;
            MdoAvailable = CurrentFuelOilInfo?.MdoAvailable ?? false;
            MgoAvailable = CurrentFuelOilInfo?.MgoAvailable ?? false;
            ChangeFuelOilInformation(CurrentFuelOilInfo, _panelController.IsDualFuelGasType());
        }

        /// <summary>
        /// Detaches the three option button Checked handlers, so later clicks neither change row
        /// visibility nor raise Changed.
        /// </summary>
        public void Dispose()
        {
            OptionButtonHfo.Checked -= OptionButtonHfo_Checked;
            OptionButtonMdo.Checked -= OptionButtonMdo_Checked;
            OptionButtonMgo.Checked -= OptionButtonMgo_Checked;
        }
        #endregion


        #region events

        private EventHandler _changed;

        public event EventHandler Changed
        {
            add { _changed = (EventHandler)Delegate.Combine(_changed, value); }
            remove { _changed = (EventHandler)Delegate.Remove(_changed, value); }
        }


        private void OnChanged(EventArgs e)
        {
            // The local copy keeps the null check and the call on the same delegate.
            EventHandler handler = _changed;

            if (handler != null)
                handler(this, e);
        }

        #region property changed


        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName = null)
        {
            // Every caller passes nameof of a property of this class. The check only runs when
            // DEBUG is defined.
            Debug.Assert(GetType().GetProperty(propertyName) != null, "Error");
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Only adjusts visibility and raises Changed. Unlike the MDO and MGO handlers, it leaves
        /// the settling tank settings untouched.
        /// </summary>
        private void OptionButtonHfo_Checked(object sender, RoutedEventArgs e)
        {
            var isDualFuelGasType = Application.Current.Properties[PresenterConstants.CurrentDualFuelType].ToString() == "1";

            // Hidden, not Collapsed, keeps the rows' layout space, so the panel does not change
            // size when the rows disappear for engines that are not dual fuel gas types.
            StackPanelViscosity.Visibility = isDualFuelGasType ? Visibility.Visible : Visibility.Hidden;
            StackPanelSettlingTank.Visibility = isDualFuelGasType ? Visibility.Visible : Visibility.Hidden;

            OnChanged(EventArgs.Empty);
        }

        private void OptionButtonMdo_Checked(object sender, RoutedEventArgs e)
        {
            var isDualFuelGasType = Application.Current.Properties[PresenterConstants.CurrentDualFuelType].ToString() == "1";

            StackPanelViscosity.Visibility = isDualFuelGasType ? Visibility.Visible : Visibility.Hidden;
            StackPanelSettlingTank.Visibility = isDualFuelGasType ? Visibility.Visible : Visibility.Hidden;

            // The settling tank is switched off and its time set to "0.0" before Changed fires, so
            // InformFuelOilInfoChanged already sees the reset. With no info loaded, only Changed
            // is raised.
            if (CurrentFuelOilInfo != null)
            {
                CurrentFuelOilInfo.SettlingTankEnabled = false;
                SettlingTankOperationTime = "0.0";
            }

            OnChanged(EventArgs.Empty);
        }

        private void OptionButtonMgo_Checked(object sender, RoutedEventArgs e)
        {
            var isDualFuelGasType = Application.Current.Properties[PresenterConstants.CurrentDualFuelType].ToString() == "1";

            StackPanelViscosity.Visibility = isDualFuelGasType ? Visibility.Visible : Visibility.Hidden;
            StackPanelSettlingTank.Visibility = isDualFuelGasType ? Visibility.Visible : Visibility.Hidden;

            // Same reset as in the MDO handler, for the same reason: the controller must see it
            // when Changed fires.
            if (CurrentFuelOilInfo != null)
            {
                CurrentFuelOilInfo.SettlingTankEnabled = false;
                SettlingTankOperationTime = "0.0";
            }

            OnChanged(EventArgs.Empty);
        }
        #endregion

    }
}
