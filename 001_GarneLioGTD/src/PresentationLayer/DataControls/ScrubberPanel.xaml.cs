/*
 * Shows a scrubber's tier choice and two exhaust gas backpressure entries, and reports tier clicks
 * to an auxiliary controller. Setting PanelController does three things: it fetches the scrubber's
 * info, resets the panel's fields and subscribes a handler to Changed. After that, a tier button
 * click raises Changed. The handler copies the panel's for-all-tier flag into the stored info and
 * hands the info back to the controller to validate. The backpressure properties raise
 * PropertyChanged, so the two numeric boxes bound in the constructor update.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    public partial class ScrubberPanel : UserControl, INotifyPropertyChanged
    {
        private bool forAllTierIsSelected;
        private bool tierOnlyIsSelected;
        private string exhaustGasBackpressureTier2;
        private string exhaustGasBackpressureTier3;
        private ScrubberInfo scrubberInfo;

        public bool ForAllTierIsSelected
        {
            get => this.forAllTierIsSelected;
            set
            {
                this.forAllTierIsSelected = value;
                this.OnPropertyChanged(nameof(ForAllTierIsSelected));
            }
        }

        public string ExhaustGasBackpressureTier2
        {
            get => this.exhaustGasBackpressureTier2;
            set
            {
                this.exhaustGasBackpressureTier2 = value;
                this.OnPropertyChanged(nameof(ExhaustGasBackpressureTier2));
            }
        }

        public string ExhaustGasBackpressureTier3
        {
            get => this.exhaustGasBackpressureTier3;
            set
            {
                this.exhaustGasBackpressureTier3 = value;
                this.OnPropertyChanged(nameof(ExhaustGasBackpressureTier3));
            }
        }

        public ScrubberInfo ScrubberInfo
        {
            get => this.scrubberInfo;
            set
            {
                this.scrubberInfo = value;
                this.OnPropertyChanged(nameof(ScrubberInfo));
            }
        }

        private AuxiliaryController panelController;

        /// <summary>
        /// The controller whose scrubber the panel shows; the chosen tier is handed to it.
        /// </summary>
        public AuxiliaryController PanelController
        {
            get => this.panelController;
            set
            {
                this.panelController = value;
                // The value must not be null, since GetScrubberInfo is called on it at once. The
                // info is fetched before the reset so that the Changed handler below has an object
                // to write into.
                this.ScrubberInfo = this.panelController.GetScrubberInfo();
                this.ChangeScrubberInformation(this.ScrubberInfo);
                this.Changed += (sender, e) =>
                {
                    // Only the tier flag is copied into the info here; this handler does not write
                    // the backpressure strings into it.
                    this.ScrubberInfo.ForAllTierIsSelected = this.ForAllTierIsSelected;
                    this.panelController.ValidateScrubberChanges(this.ScrubberInfo);
                };
            }
        }

        public ScrubberPanel()
        {
            InitializeComponent();
            // With Source set to this panel, the binding follows the property's PropertyChanged
            // events. UpdateSourceTrigger.PropertyChanged makes any write back from the box happen
            // on each change rather than when the box loses focus.
            this.ScrubberBackpressureTier2TextBox.SetBinding(Controls.NumericTextBox.NumericTextProperty, new Binding(nameof(ExhaustGasBackpressureTier2)) { Source = this, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            this.ScrubberBackpressureTier3TextBox.SetBinding(Controls.NumericTextBox.NumericTextProperty, new Binding(nameof(ExhaustGasBackpressureTier3)) { Source = this, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
        }

        public void ChangeScrubberInformation(ScrubberInfo scrubberInfo)
        {
            // Resets the panel to the for-all-tier choice and clears both backpressure entries.
            // Each setter raises PropertyChanged, so the bound boxes empty too.
            this.ForAllTierIsSelected = true;
            this.ExhaustGasBackpressureTier2 = (string)null;
            this.ExhaustGasBackpressureTier3 = (string)null;
        }

        public event EventHandler Changed;

        private void OnChanged(EventArgs e)
            => this.Changed?.Invoke(this, e);

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
            => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        private void TierButton_Click(object sender, RoutedEventArgs e)
        {
            // Until PanelController is set there are no subscribers, so a click does nothing.
            if (this.Changed == null)
                return;
            this.Changed(this, new EventArgs());
        }
    }
}
