/*
 * Shows one engine's exhaust gas settings as bindable text and enable flags, and passes edits back
 * to an AuxiliaryController. Setting PanelController subscribes to the controller's events and
 * fills the panel at once. An exhaust gas change reloads the info and re-formats every field, and
 * SPC selection turns the SPC field on or off. The panel's Changed event is wired to
 * ValidateExhaustGasChanges, which receives the panel's CurrentExhaustGasInfo.
 * SpcInputFieldEnabled and PinchPointFieldEnabled read one shared flag and are always opposites.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Controls;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.BusinessLayer.Calculations;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    public partial class ExhaustGasPanel : UserControl, INotifyPropertyChanged
    {
        #region private members

        private bool _isBeingUpdated;
        private ExhaustGasInfo _exhaustGasInfo;

        private string _boilerOutletTemperature;
        private string _pipesExhaustGasTemperatureDrop;
        private string _steamMassFlowReq;
        private string _steamPressure;
        private string _pincPointDiff;

        private bool _specifyPointEnabled;
        /// <summary>
        /// Remembers the last SPC toggle so that repeated SpcSelected or SpcNotSelected events do
        /// nothing. It starts false, so a first DisableSpcField call returns without changing
        /// anything.
        /// </summary>
        private bool _enableSpcChanges;
        /// <summary>
        /// Holds the inverse of AllInputFieldsEnabled: true here makes that property read false.
        /// </summary>
        private bool _isEcoGen;
        #endregion

        public ExhaustGasPanel()
        {
            InitializeComponent();

            // Bindings under PanelRoot resolve against this instance's properties, which is why
            // each setter raises PropertyChanged.
            PanelRoot.DataContext = this;
        }

        #region public members       

        /// <summary>
        /// Only ChangeExhaustGasInformation assigns this. After its first call the instance stays
        /// the same, and later calls copy their values into it.
        /// </summary>
        public ExhaustGasInfo CurrentExhaustGasInfo
        {
            get { return _exhaustGasInfo; }
            private set { _exhaustGasInfo = value; }
        }

        public string BoilerOutletTemperature
        {
            get { return _boilerOutletTemperature; }
            set
            {
                if (value != _boilerOutletTemperature)
                {
                    _boilerOutletTemperature = value;
                    OnPropertyChanged(nameof(BoilerOutletTemperature));
                }
            }
        }
        public string PipesExhaustGasTemperatureDrop
        {
            get { return _pipesExhaustGasTemperatureDrop; }
            set
            {
                if (value != _pipesExhaustGasTemperatureDrop)
                {
                    _pipesExhaustGasTemperatureDrop = value;
                    OnPropertyChanged(nameof(PipesExhaustGasTemperatureDrop));
                }
            }
        }

        public string SteamMassFlowReq
        {
            get { return _steamMassFlowReq; }
            set
            {
                if (value != _steamMassFlowReq)
                {
                    _steamMassFlowReq = value;
                    OnPropertyChanged(nameof(SteamMassFlowReq));
                }
            }
        }

        public string SteamPressure
        {
            get { return _steamPressure; }
            set
            {
                if (value != _steamPressure)
                {
                    _steamPressure = value;
                    OnPropertyChanged(nameof(SteamPressure));
                }
            }
        }
        public string PinchPointTempDiffOutlet
        {
            get { return _pincPointDiff; }
            set
            {
                if (value != _pincPointDiff)
                {
                    _pincPointDiff = value;
                    OnPropertyChanged(nameof(PinchPointTempDiffOutlet));
                }
            }
        }
       
        /// <summary>
        /// Stored inverted: setting true clears _isEcoGen and setting false sets it.
        /// PropertyChanged fires only when the readable value actually differs.
        /// </summary>
        public bool AllInputFieldsEnabled
        {
            get
            {
                return !_isEcoGen;
            }
            set
            {
                if (value != !_isEcoGen)
                {
                    _isEcoGen = !value;
                    OnPropertyChanged(nameof(AllInputFieldsEnabled));
                }
            }
        }

        /// <summary>
        /// The first call keeps the passed object itself as CurrentExhaustGasInfo, so the six
        /// copies below assign each value to itself. Later calls copy the new values into that
        /// first instance, so ValidateExhaustGasChanges keeps receiving the same object.
        /// </summary>
        public void ChangeExhaustGasInformation(ExhaustGasInfo exhaustGasInfo, double power)
        {
            if (CurrentExhaustGasInfo == null)
                CurrentExhaustGasInfo = exhaustGasInfo;

            _isBeingUpdated = true;
            // Both flags write the same field, so the second assignment decides. With the SPC
            // setting the flag ends true; with the pinch point setting it ends false. With any
            // other setting both comparisons are false, and PinchPointFieldEnabled = false leaves
            // the SPC field enabled.
            SpcInputFieldEnabled = exhaustGasInfo.ExhaustGasSettling == BoilerOutletTemperatureSetting.BoilerOutletTempSettingSpecifyPoint;
            PinchPointFieldEnabled = exhaustGasInfo.ExhaustGasSettling == BoilerOutletTemperatureSetting.PinchPointTempDiffSettlingSpecifyPoint;

            CurrentExhaustGasInfo.ExhaustGasSettling = exhaustGasInfo.ExhaustGasSettling;
            CurrentExhaustGasInfo.BoilerOutletTemperature = exhaustGasInfo.BoilerOutletTemperature;
            CurrentExhaustGasInfo.PinchPointTempDiffOutlet = exhaustGasInfo.PinchPointTempDiffOutlet;
            CurrentExhaustGasInfo.PipesExhaustGasTemperatureDrop = exhaustGasInfo.PipesExhaustGasTemperatureDrop;
            CurrentExhaustGasInfo.SteamMassFlowReq = exhaustGasInfo.SteamMassFlowReq;
            CurrentExhaustGasInfo.SteamPressure = exhaustGasInfo.SteamPressure;
            
            // Boiler outlet temperature and pinch point difference are shown as plain
            // invariant-culture numbers, so 165.5 gives "165.5". The other three values go through
            // UnitsToLocalString with their unit type and the engine power.
            PinchPointTempDiffOutlet = exhaustGasInfo.PinchPointTempDiffOutlet.ToString(CultureInfo.InvariantCulture);
            BoilerOutletTemperature = exhaustGasInfo.BoilerOutletTemperature.ToString(CultureInfo.InvariantCulture);
            PipesExhaustGasTemperatureDrop = exhaustGasInfo.PipesExhaustGasTemperatureDrop.UnitsToLocalString(Unit.eUnitType.Delta_Temperature, 0, power, -1);
            SteamPressure = exhaustGasInfo.SteamPressure.UnitsToLocalString(Unit.eUnitType.Pressure, 0 , power, -1);
            SteamMassFlowReq = exhaustGasInfo.SteamMassFlowReq.UnitsToLocalString(Unit.eUnitType.Mass_Flow, 0, power, -1);
            _isBeingUpdated = false;
        }

        /// <summary>
        /// Raises PropertyChanged for both names because the pinch point flag is computed from this
        /// same field.
        /// </summary>
        public bool SpcInputFieldEnabled
        {
            get { return _specifyPointEnabled; }
            set {
                if (value != _specifyPointEnabled)
                {
                    _specifyPointEnabled = value;
                    OnPropertyChanged(nameof(SpcInputFieldEnabled));
                    OnPropertyChanged(nameof(PinchPointFieldEnabled));
                }
            }
        }

        public bool PinchPointFieldEnabled
        {
            get { return !SpcInputFieldEnabled; }
            set
            {
                if (value != !_specifyPointEnabled)
                {
                    _specifyPointEnabled = !value;
                    OnPropertyChanged(nameof(PinchPointFieldEnabled));
                    OnPropertyChanged(nameof(SpcInputFieldEnabled));
                }
            }
        }

        /// <summary>
        /// Sets the guard before changing the flag, then raises Changed, so the controller
        /// validates CurrentExhaustGasInfo once the SPC field is off.
        /// </summary>
        public void DisableSpcField()
        {
            if (!_enableSpcChanges)
                return;

            _enableSpcChanges = false;
            SpcInputFieldEnabled = false;
            OnChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Mirrors DisableSpcField: it acts only on a switch from disabled to enabled, then raises
        /// Changed so the controller validates again.
        /// </summary>
        public void EnableSpcField()
        {
            if (_enableSpcChanges)
                return;

            _enableSpcChanges = true;
            SpcInputFieldEnabled = true;
            OnChanged(EventArgs.Empty);
        }

        public void Dispose()
        {
        }

        private AuxiliaryController _panelController;

        /// <summary>
        /// The controller whose exhaust gas settings the panel shows; the panel's changes are validated by it.
        /// </summary>
        public AuxiliaryController PanelController
        {
            get { return _panelController; }
            set
            {
                // Needs a non-null controller, because its events are used at once. The last call
                // fills the panel immediately instead of waiting for the first ExhaustGasChanged.
                _panelController = value;
                _panelController.ExhaustGasChanged += (sender, e) => ChangeExhaustGasInformation(_panelController.GetExhaustGasInfo(), _panelController.GetPowerCmcr());
                _panelController.SpcSelected += (sender, e) => EnableSpcField();
                _panelController.SpcNotSelected += (sender, e) => DisableSpcField();
                // Any Changed raised by this panel, such as from EnableSpcField or
                // DisableSpcField, asks the controller to validate the shared
                // CurrentExhaustGasInfo instance.
                Changed += (sender, e) => _panelController.ValidateExhaustGasChanges(CurrentExhaustGasInfo);
                ChangeExhaustGasInformation(_panelController.GetExhaustGasInfo(), _panelController.GetPowerCmcr());
            }
        }
        #endregion


        #region events

        private EventHandler _changed;

        /// <summary>
        /// Asks the host to scroll to the components a change affects.
        /// </summary>
        public event EventHandler AutoScrollToAffectedComponents;

        public event EventHandler Changed
        {
            add { _changed = (EventHandler)Delegate.Combine(_changed, value); }
            remove { _changed = (EventHandler)Delegate.Remove(_changed, value); }
        }


        private void OnChanged(EventArgs e)
        {
            // The local copy keeps the null check and the call on the same delegate, even if a
            // handler is removed in between.
            EventHandler handler = _changed;

            if (handler != null)
                handler(this, e);
        }
        #endregion



        #region property changed


        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName = null)
        {
            // Every caller passes nameof of a property of this class, so the lookup succeeds. The
            // check only runs when DEBUG is defined.
            Debug.Assert(GetType().GetProperty(propertyName) != null, "Error");
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
