/*
 * Shows an EGR configuration from an AuxiliaryController and sends the user's arrangement choice
 * back to it. ShowEgrInfo runs when PanelController is set and on every IcerChanged event. It
 * loads the EgrInfo and formats its three back pressures as text ending in " mbar". Each
 * arrangement option handler sets Arrangement and raises Changed. The Changed handler copies
 * Arrangement and AdditionalEconomiser into the shared EgrInfo object and then calls
 * InformIcerChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.BusinessLayer.Calculations;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Interaction logic for IcerPanel.xaml
    /// </summary>
    public partial class IcerPanel : UserControl, INotifyPropertyChanged
    {
        #region private members

        private bool _isBeingUpdated;
        private EgrInfo _egrInfo;
       
        /// <summary>
        /// The selected EGR route. Option handlers set it before raising Changed, because the
        /// Changed handler copies it into EgrInfo.
        /// </summary>
        private EgrSystemType _arrangement;

        private bool _economiserChecked;

        private string _addEconomiserGasBp;
        private string _addEconomiserDieselIcer;
        private string _addEconomiserDiesel;

        
        private bool _isVisibleAddEconomiser;
        private bool _isVisibleIcerDiesel;
        private bool _isSelectableAddEco;
        private bool _isSelectableArrangement;
        #endregion

        public IcerPanel()
        {
            InitializeComponent();
            // Bindings under IcerPanelRoot resolve against this instance's properties, so each
            // setter raises PropertyChanged.
            IcerPanelRoot.DataContext = this;
        }

        #region public members

        /// <summary>
        /// Replaced on each ShowEgrInfo call. The Changed handler and the long route hot handler
        /// both write into this object, so it must be non-null when they run.
        /// </summary>
        public EgrInfo EgrInfo
        {
            get { return _egrInfo; }
            set { _egrInfo = value; }
        }
        public EgrSystemType Arrangement
        {
            get { return _arrangement; }
            set
            {
                if (value != _arrangement)
                {
                    _arrangement = value;
                    OnPropertyChanged(nameof(Arrangement));
                }
            }
        }

        public bool AdditionalEconomiser
        {
            get { return _economiserChecked; }
            set
            {
                if (value != _economiserChecked)
                {
                    _economiserChecked = value;
                    OnPropertyChanged(nameof(AdditionalEconomiser));
                }
            }
        }

        /// <summary>
        /// Holds display text such as "12.50 mbar", not a number.
        /// </summary>
        public string IcerAddExhaustGasBackpressureGas
        {
            get { return _addEconomiserGasBp; }
            set
            {
                if (value != _addEconomiserGasBp)
                {
                    _addEconomiserGasBp = value;
                    OnPropertyChanged(nameof(IcerAddExhaustGasBackpressureGas));
                }
            }
        }
        public string IcerAddExhaustGasBackpressureDieselIcer
        {
            get { return _addEconomiserDieselIcer; }
            set
            {
                if (value != _addEconomiserDieselIcer)
                {
                    _addEconomiserDieselIcer = value;
                    OnPropertyChanged(nameof(IcerAddExhaustGasBackpressureDieselIcer));
                }
            }
        }

        public string IcerAddExhaustGasBackpressureDiesel
        {
            get { return _addEconomiserDiesel; }
            set
            {
                if (value != _addEconomiserDiesel)
                {
                    _addEconomiserDiesel = value;
                    OnPropertyChanged(nameof(IcerAddExhaustGasBackpressureDiesel));
                }
            }
        }
        
        public bool IsVisibleAddOptEconomiser
        {
            get { return _isVisibleAddEconomiser; }
            set
            {
                if (value != _isVisibleAddEconomiser)
                {
                    _isVisibleAddEconomiser = value;
                    OnPropertyChanged(nameof(IsVisibleAddOptEconomiser));
                }
            }
        }

        public bool IsVisibleIcerDiesel
        {
            get { return _isVisibleIcerDiesel; }
            set
            {
                if (value != _isVisibleIcerDiesel)
                {
                    _isVisibleIcerDiesel = value;
                    OnPropertyChanged(nameof(IsVisibleIcerDiesel));
                }
            }
        }

        public bool IsSelectableAddOptEconomiser
        {
            get
            {
                return _isSelectableAddEco;
            }
            set
            {
                if (value != _isSelectableAddEco)
                {
                    _isSelectableAddEco = value;
                    OnPropertyChanged(nameof(IsSelectableAddOptEconomiser));
                }
            }
        }

        public bool IsSelectableArrangement
        {
            get
            {
               return _isSelectableArrangement;
            }
            set
            {
                if (value != _isSelectableArrangement)
                {
                    _isSelectableArrangement = value;
                    OnPropertyChanged(nameof(IsSelectableArrangement));
                }
            }
        }


        private AuxiliaryController _panelController;

        /// <summary>
        /// The controller whose EGR settings the panel shows; the panel's changes are reported to it.
        /// </summary>
        public AuxiliaryController PanelController
        {
            get { return _panelController; }
            set
            {
                // Needs a non-null controller. The closing ShowEgrInfo call fills the panel
                // immediately instead of waiting for IcerChanged.
                _panelController = value;
                _panelController.IcerChanged += (sender, e) => ShowEgrInfo();
                // Runs for every Changed this panel raises. It copies the two selections into the
                // current EgrInfo before telling the controller, so the controller can read them
                // from that object.
                Changed += (sender, e) =>
                {
                    _egrInfo.Arrangement = Arrangement;
                    _egrInfo.AdditionalEconomiser = AdditionalEconomiser;
                    _panelController.InformIcerChanged();
                };
                ShowEgrInfo();
            }
        }

        private void ShowEgrInfo()
        {
            // IsVisibleIcerDiesel is updated before the null check, so it follows the controller
            // even when no EgrInfo exists. In that case the remaining fields keep their last
            // values.
            EgrInfo = _panelController.GetEgrInfo();
            IsVisibleIcerDiesel = _panelController.GetIcerDieselInfo();
            if (EgrInfo == null)
                return;

            Arrangement = EgrInfo.Arrangement;
            AdditionalEconomiser = EgrInfo.AdditionalEconomiser;
            IsSelectableArrangement = EgrInfo.IsArrangementSelectable;
            // Two decimals in AppCulture plus the unit, so 12.5 becomes "12.50 mbar" under a
            // culture with a decimal point. The long route hot handler reads these texts back in
            // the same culture.
            IcerAddExhaustGasBackpressureGas = EgrInfo.IcerAddExhaustGasBackpressureGas.ToString("0.00", PresenterConstants.AppCulture) + " mbar";
            IcerAddExhaustGasBackpressureDieselIcer = EgrInfo.IcerAddExhaustGasBackpressureDieselIcer.ToString("0.00", PresenterConstants.AppCulture) + " mbar";
            IcerAddExhaustGasBackpressureDiesel = EgrInfo.IcerAddExhaustGasBackpressureDiesel.ToString("0.00", PresenterConstants.AppCulture) + " mbar";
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

        /// <summary>
        /// Only this route reads the back pressure texts again. The cold and short routes just
        /// record the arrangement.
        /// </summary>
        private void OptLongRouteHot_Checked(object sender, RoutedEventArgs e)
        {
            Arrangement = EgrSystemType.LongRouteHot;

            // Only the gas text is checked here. When it equals the unit delimiter, is empty or is
            // exactly "0.00", the handler returns with Arrangement already set, and no Changed is
            // raised for this selection.
            if (IcerAddBackpressureTextBoxGas.Text == UnitConvert.UnitDelimiter ||
                IcerAddBackpressureTextBoxGas.Text == string.Empty ||
                IcerAddBackpressureTextBoxGas.Text == "0.00")
                return;

            // Only the text before the first space is kept and read as mbar. The shown unit is
            // replaced, not converted: "8.00 kPa" is read as 8.00 mbar.
            var icerPressureDrop = IcerAddBackpressureTextBoxGas.Text.Split(' ')[0];
            var icerDieselPressureDrop = IcerAddBackpressureTextBoxDieselIcer.Text.Split(' ')[0];
            var dieselPressureDrop = IcerAddBackpressureTextBoxDiesel.Text.Split(' ')[0];

            // Each of the three texts is parsed on its own. A text that fails to parse leaves its
            // EgrInfo value unchanged and does not stop the others. NumberStyles.Float allows a
            // sign, a decimal point and an exponent but no group separators: under a culture with
            // a point as decimal separator, "12.50" gives 12.5, but "1,234.50" fails.
            double localToValue;
            if (double.TryParse(icerPressureDrop,
                NumberStyles.Float,
                PresenterConstants.AppCulture, out localToValue))
            {
                // The parsed number is stored as is. Its two-decimal UnitsToLocalString form goes
                // to the matching updated-string property.
                _egrInfo.IcerAddExhaustGasBackpressureGas = localToValue;
                _egrInfo.IcerHotAddExhaustGasPressureDropStringUpdated =
                    localToValue.UnitsToLocalString(Unit.eUnitType.Pressure, 2);
            }

            double localToValueDieselIcer;
            if (double.TryParse(icerDieselPressureDrop,
                NumberStyles.Float,
                PresenterConstants.AppCulture, out localToValueDieselIcer))
            {
                _egrInfo.IcerAddExhaustGasBackpressureDieselIcer = localToValueDieselIcer;
                _egrInfo.IcerHotDieselIcerPressureDropStringUpdated =
                    localToValueDieselIcer.UnitsToLocalString(Unit.eUnitType.Pressure, 2);
            }

            double localToValueDiesel;
            if (double.TryParse(dieselPressureDrop,
                NumberStyles.Float,
                PresenterConstants.AppCulture, out localToValueDiesel))
            {
                _egrInfo.IcerAddExhaustGasBackpressureDiesel = localToValueDiesel;
                _egrInfo.IcerHotAddExhaustGasPressureDropOilStringUpdated =
                    localToValueDiesel.UnitsToLocalString(Unit.eUnitType.Pressure, 2);
            }

            // Raised only after all three values are written, so InformIcerChanged sees the new
            // pressures together with the arrangement.
            OnChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Records the cold long route and notifies the controller. The back pressure texts are not
        /// read.
        /// </summary>
        private void OptLongRouteCold_Checked(object sender, RoutedEventArgs e)
        {
            Arrangement = EgrSystemType.LongRouteCold;
            OnChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Records the short route and notifies the controller through the same Changed path.
        /// </summary>
        private void OptShortRoute_Checked(object sender, RoutedEventArgs e)
        {
            Arrangement = EgrSystemType.ShortRoute;
            OnChanged(EventArgs.Empty);
        }
        #endregion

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
    }
}
