/*
 * Shows a starting air setup and passes the user's edits to an auxiliary controller: maximum air
 * pressure choice, number of starts, capacities and inertias. Setting PanelController subscribes
 * to the controller's StartingAirChanged, so the panel reloads from GetStartingAirInfo. It also
 * forwards the panel's three change events to the controller and loads the current info once.
 * Values are held as strings for display. Clicks on the two pressure buttons, and focus leaving
 * the number-of-starts or total-inertia box, raise the change events, each carrying one double.
 * ChangeStartingAir only writes the display and raises none of these events.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    public partial class StartingAirPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the displayed values. Each property raises PropertyChanged so bound
        /// controls refresh.
        /// </summary>
        private string numberOfStarts;
        private string airReceiverCapacity;
        private string airCompressorCapacity;
        private string capacityMultiplier;
        private string totalInertia;
        private string relativeShaftInertia;
        private string engineInertia;

        public string NumberOfStarts
        {
            get => this.numberOfStarts;
            set
            {
                this.numberOfStarts = value;
                this.OnPropertyChanged(nameof(NumberOfStarts));
            }
        }

        public string AirReceiverCapacity
        {
            get => this.airReceiverCapacity;
            set
            {
                this.airReceiverCapacity = value;
                this.OnPropertyChanged(nameof(AirReceiverCapacity));
            }
        }

        public string AirCompressorCapacity
        {
            get => this.airCompressorCapacity;
            set
            {
                this.airCompressorCapacity = value;
                this.OnPropertyChanged(nameof(AirCompressorCapacity));
            }
        }

        public string CapacityMultiplier
        {
            get => this.capacityMultiplier;
            set
            {
                this.capacityMultiplier = value;
                this.OnPropertyChanged(nameof(CapacityMultiplier));
            }
        }

        public string TotalInertia
        {
            get => this.totalInertia;
            set
            {
                this.totalInertia = value;
                this.OnPropertyChanged(nameof(TotalInertia));
            }
        }

        public string RelativeShaftInertia
        {
            get => this.relativeShaftInertia;
            set
            {
                this.relativeShaftInertia = value;
                this.OnPropertyChanged(nameof(RelativeShaftInertia));
            }
        }

        public string EngineInertia
        {
            get => this.engineInertia;
            set
            {
                this.engineInertia = value;
                this.OnPropertyChanged(nameof(EngineInertia));
            }
        }

        public StartingAirPanel()
        {
            InitializeComponent();
            // Only these two boxes are bound here, each to its string property with Source set to
            // this panel. Their numbers reach the controller through NumericBox_LostFocus, not
            // through the binding.
            this.NumberOfStartsBox.SetBinding(Controls.NumericTextBox.NumericTextProperty, new Binding(nameof(NumberOfStarts)) { Source = this, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            this.TotalInertiaBox.SetBinding(Controls.NumericTextBox.NumericTextProperty, new Binding(nameof(TotalInertia)) { Source = this, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
        }

        private AuxiliaryController panelController;

        /// <summary>
        /// The controller whose starting air the panel shows; the panel's entries are handed to it.
        /// </summary>
        public AuxiliaryController PanelController
        {
            get => this.panelController;
            set
            {
                this.panelController = value;
                // Subscribing before the first load below means any later change the controller
                // reports reloads the whole panel. The value must not be null, since it is used at
                // once.
                this.panelController.StartingAirChanged += (sender, e) => this.ChangeStartingAir(this.panelController.GetStartingAirInfo());
                this.MaxAirPressureChanged += (sender, e) => this.panelController.StartingAirMaximumAirPressureChanged(e.NumericValue);
                this.NumberOfStartsChanged += (sender, e) => this.panelController.StartingAirNumberOfStartsChanged(e.NumericValue);
                this.TotalInertiaChanged += (sender, e) => this.panelController.StartingAirTotalInertiaChanged(e.NumericValue);
                // The initial load sets button states and strings only. It raises no change event,
                // so nothing is sent back to the controller.
                this.ChangeStartingAir(this.panelController.GetStartingAirInfo());
            }
        }

        /// <summary>
        /// startingAirInfo must not be null. Only a maximum air pressure of 25 selects 25 bar; any
        /// other value selects 30 bar.
        /// </summary>
        public void ChangeStartingAir(StartingAirInfo startingAirInfo)
        {
            if (startingAirInfo.MaxAirPressure == 25)
            {
                // Both buttons are set explicitly, so the pair shows the loaded value whatever was
                // checked before. Setting IsChecked from code raises no Click, so
                // AirPressureButton_Click does not run.
                this.TwentyFiveBarButton.IsChecked = new bool?(true);
                this.ThirtyBarButton.IsChecked = new bool?(false);
            }
            else
            {
                this.TwentyFiveBarButton.IsChecked = new bool?(false);
                this.ThirtyBarButton.IsChecked = new bool?(true);
            }
            // Each setter raises PropertyChanged, so the two bound boxes pick up the new text.
            this.NumberOfStarts = startingAirInfo.NumberOfStarts.ToString();
            this.AirReceiverCapacity = startingAirInfo.AirReceiverCapacity.ToString();
            this.AirCompressorCapacity = startingAirInfo.AirCompressorCapacity.ToString();
            this.CapacityMultiplier = startingAirInfo.CapacityMultiplier.ToString();
            this.TotalInertia = startingAirInfo.TotalInertia.ToString();
            this.RelativeShaftInertia = startingAirInfo.RelativeShaftInertia.ToString();
            this.EngineInertia = startingAirInfo.EngineInertia.ToString();
        }

        public void Dispose()
        {
            // Detaches the button Click and box LostFocus handlers that feed the change events.
            this.TwentyFiveBarButton.Click -= new RoutedEventHandler(this.AirPressureButton_Click);
            this.ThirtyBarButton.Click -= new RoutedEventHandler(this.AirPressureButton_Click);
            this.NumberOfStartsBox.LostFocus -= new RoutedEventHandler(this.NumericBox_LostFocus);
            this.TotalInertiaBox.LostFocus -= new RoutedEventHandler(this.NumericBox_LostFocus);
        }

        public event EventHandler<NumericValueChangedEventArgs> MaxAirPressureChanged;

        /// <summary>
        /// Raises MaxAirPressureChanged if anyone is subscribed; the two events below follow the
        /// same null-check pattern.
        /// </summary>
        private void OnMaxAirPressureChanged(NumericValueChangedEventArgs e)
        {
            if (this.MaxAirPressureChanged == null)
            {
                return;
            }
            this.MaxAirPressureChanged(this, e);
        }

        public event EventHandler<NumericValueChangedEventArgs> NumberOfStartsChanged;

        private void OnNumberOfStartsChanged(NumericValueChangedEventArgs e)
        {
            if (this.NumberOfStartsChanged == null)
            {
                return;
            }
            this.NumberOfStartsChanged(this, e);
        }

        public event EventHandler<NumericValueChangedEventArgs> TotalInertiaChanged;

        private void OnTotalInertiaChanged(NumericValueChangedEventArgs e)
        {
            if (this.TotalInertiaChanged == null)
            {
                return;
            }
            this.TotalInertiaChanged(this, e);
        }

        private void AirPressureButton_Click(object sender, RoutedEventArgs e)
        => this.OnMaxAirPressureChanged(new NumericValueChangedEventArgs(this.TwentyFiveBarButton.IsChecked == true ? 25.0 : 30.0));

        private void NumericBox_LostFocus(object sender, RoutedEventArgs e)
        {
            double result;
            // The sender decides which value is read; any sender other than TotalInertiaBox is
            // treated as the number-of-starts box.
            if (sender == this.TotalInertiaBox)
            {
                // NumberStyles.Any with the current culture accepts group separators, signs and
                // exponents, so in an English culture "1,250.5" gives 1250.5. A failed parse
                // leaves result at 0, and the event still fires with 0.
                double.TryParse(this.TotalInertiaBox.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out result);
                this.OnTotalInertiaChanged(new NumericValueChangedEventArgs(result));
            }
            else
            {
                double.TryParse(this.NumberOfStartsBox.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out result);
                this.OnNumberOfStartsChanged(new NumericValueChangedEventArgs(result));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged == null)
            {
                return;
            }
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
