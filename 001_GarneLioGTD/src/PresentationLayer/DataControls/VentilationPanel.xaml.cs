using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Utils;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Interaction logic for VentilationPanel.xaml
    /// </summary>
    public partial class VentilationPanel : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets and sets the ventilation object.
        /// </summary>
        public VentilationInfo VentilationInfo { get; set; }

        /// <summary>
        /// Gets or sets the boiler power value for the VentilationInfo.
        /// </summary>
        public string BoilerPower { get; set; }

        /// <summary>
        /// Gets or sets the aux power value for the VentilationInfo.
        /// </summary>
        public string AuxPower { get; set; }

        /// <summary>
        /// Gets or sets the DeltaT value for the VentilationInfo.
        /// </summary>
        public string DeltaT { get; set; }

        public event EventHandler Changed;

        private AuxiliaryController _panelController;

        /// <summary>
        /// The controller whose ventilation settings the panel shows; the panel's changes are reported to it.
        /// </summary>
        public AuxiliaryController PanelController
        {
            get { return _panelController; }
            set
            {
                _panelController = value;
                VentilationInfo = _panelController.GetVentilationInfo();
                BoilerPower = VentilationInfo?.BoilerPower.ToString();
                AuxPower = VentilationInfo?.AuxiliaryEnginePower.ToString();
                DeltaT = VentilationInfo?.DeltaT.ToString();
                ChangeVentilationInfo(VentilationInfo, _panelController.GetPowerCmcr(), _panelController.BoilerAuxPowerFractionCmcr);
                Changed += (sender, e) => _panelController.InformVentilationChanged();
                BoilerPowerBox.TextConfirmed += (sender, e) => OnPropertyChanged(nameof(BoilerPower));
                AuxPowerBox.TextConfirmed += (sender, e) => OnPropertyChanged(nameof(AuxPower));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Constructor.
        /// Initializes the containing components.
        /// </summary>
        public VentilationPanel()
        {
            InitializeComponent();
            BoilerPowerBox.SetBinding(Controls.NumericTextBox.NumericTextProperty, new Binding(nameof(BoilerPower)) { Source = this });
            AuxPowerBox.SetBinding(Controls.NumericTextBox.NumericTextProperty, new Binding(nameof(AuxPower)) { Source = this });
        }

        /// <summary>
        /// Sets all VentilationInfo.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="power"></param>
        /// <param name="boilerAuxPowerFractionCmcr"></param>
        public void ChangeVentilationInfo(VentilationInfo value, double power, double boilerAuxPowerFractionCmcr)
        {
            // A null value changes nothing, not even the maxima.
            if (value != null)
            {
                // VentilationInfo must already be set. It is updated in place, not replaced, and
                // only the fields for the current control mode are copied.
                if (VentilationInfo.ForceDraftFanControlled)
                {
                    VentilationInfo.ForceDraftFanBoilerSeaMargin = value.ForceDraftFanBoilerSeaMargin;
                    VentilationInfo.ForceDraftFanBoilerHarborMargin = value.ForceDraftFanBoilerHarborMargin;
                    VentilationInfo.ForceDraftFanVolume = value.ForceDraftFanVolume;
                    VentilationInfo.DeltaT = value.DeltaT;

                    // Update the boiler power fraction before updating boiler power/air.
                    VentilationInfo.DiffBoilerForceDraftFanPowerPercent = boilerAuxPowerFractionCmcr;
                    VentilationInfo.BoilerPower = value.BoilerPower;

                }
                else
                {
                    // Do not change margin/volume as they are user specified, not dependent on other data
                    VentilationInfo.ExtraAirFlowPower = value.ExtraAirFlowPower;
                    VentilationInfo.ExtraAirFlowBoilerAir = value.ExtraAirFlowBoilerAir;
                    VentilationInfo.DeltaT = value.DeltaT;
                    VentilationInfo.AuxiliaryEnginePower = value.AuxiliaryEnginePower;

                }

                // Each notification also re-parses the bound string and writes it back to
                // VentilationInfo when it is within range. This runs before UpdateMaxima, so the
                // check uses the maxima from before this call.
                BoilerPower = VentilationInfo.BoilerPower.ToString();
                AuxPower = VentilationInfo.AuxiliaryEnginePower.ToString();
                DeltaT = VentilationInfo.DeltaT.ToString();
                OnPropertyChanged(nameof(BoilerPower));
                OnPropertyChanged(nameof(AuxPower));
                OnPropertyChanged(nameof(DeltaT));
                UpdateMaxima(power, boilerAuxPowerFractionCmcr);
            }
        }

        /// <summary>
        /// Updates maximum values for boiler power textbox and aux power textbox.
        /// </summary>
        /// <param name="power"></param>
        /// <param name="boilerAuxPowerFractionCmcr"></param>
        public void UpdateMaxima(double power, double boilerAuxPowerFractionCmcr)
        {
            // ?? binds tighter than ?:, so a null VentilationInfo counts as not fan controlled and
            // falls to the null-conditional branch. The fraction is a percentage, hence the 0.01.
            var absPwr = VentilationInfo?.ForceDraftFanControlled ?? false
                ? power * boilerAuxPowerFractionCmcr * 0.01
                : VentilationInfo?.ExtraAirFlowPower;

            // Evaluates as ((absPwr / DeltaT) * 2) * DefaultFormatNumDecimals. A null
            // VentilationInfo or DeltaT leaves the result null, so neither maximum changes. A zero
            // DeltaT gives an infinite or NaN maximum, not an exception. Example: power 10000,
            // fraction 5 and DeltaT 10 give 500 / 10 * 2 = 100 before scaling.
            absPwr = absPwr / VentilationInfo?.DeltaT * 2 * FormattingHelper.DefaultFormatNumDecimals;
            if (absPwr.HasValue)
            {
                // absolute max power set at six digits and one decimal point
                BoilerPowerBox.Maximum = absPwr.Value / FormattingHelper.DefaultFormatNumDecimals;
                AuxPowerBox.Maximum = (((Math.Ceiling(absPwr.Value) + 5) / 10) * 10);
            }
        }

        /// <summary>
        /// Called on dispose.
        /// </summary>
        public void Dispose()
        {
            // nop
        }

        private void OnChanged(EventArgs a)
        {
            Changed?.Invoke(this, a);
        }

        /// <summary>
        /// Notifies bindings and then commits the parsed value. Unparsable or out-of-range text
        /// leaves VentilationInfo unchanged and raises no Changed event.
        /// </summary>
        private void OnPropertyChanged(String propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

            switch (propertyName)
            {
                case "BoilerPower":
                    {
                        // TryParse uses the current culture for decimal and group separators.
                        if (Double.TryParse(BoilerPower, out var val))
                        {
                            if (val >= BoilerPowerBox.Minimum && val <= BoilerPowerBox.Maximum)
                            {
                                VentilationInfo.BoilerPower = val;
                                OnChanged(new EventArgs());

                            }
                        }
                        break;
                    }
                case "AuxPower":
                    {
                        if (Double.TryParse(AuxPower, out var val))
                        {
                            if (val >= AuxPowerBox.Minimum && val <= AuxPowerBox.Maximum)
                            {
                                VentilationInfo.AuxiliaryEnginePower = val;
                                OnChanged(new EventArgs());
                            }
                        }
                        break;
                    }
                // DeltaT is only notified; nothing is written back.
                case "DeltaT":
                    {
                        break;
                    }
                // Other property names are notified but not committed.
                default:
                    return;
            }
        }
    }
}
