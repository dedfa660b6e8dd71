/*
 * A WPF user control with two roles. It shows a cooling system's inlet temperature, outlet
 * temperature and sea-water difference as strings that raise PropertyChanged. Once ItemsSource is
 * set, it becomes a chooser of auxiliary systems instead. Setting PanelController links the panel
 * to that controller in both directions: the controller's CoolingSystemChanged refreshes the
 * values from GetActiveCoolingSystem, and the panel's Changed event is passed to
 * InformCoolingSystemChanged. Choosing an entry in the chooser raises AuxiliarySystemChanged when
 * the entry is an IAuxiliarySystem.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.PresentationLayer.Utilities;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using System.Globalization;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Interaction logic for CoolingSystemPanel.xaml
    /// </summary>
    public partial class CoolingSystemPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by ActiveCoolingSystem, ChangeActiveCoolingSystem and ShowCoolingSystem, so all
        /// three see the same system.
        /// </summary>
        private CoolingSystem m_coolingSystem;
        private string m_cylinderWaterInletTemperature;
        private string m_cylinderWaterOutletTemperature;
        private string m_seaWaterTemperatureDifference;

        private EventHandler ChangedEvent;

        #region Public Members

        public CoolingSystem ActiveCoolingSystem
        {
            get
            {
                return m_coolingSystem;
            }
            set
            {
                m_coolingSystem = value;
            }
        }

        public string CylinderWaterInletTemperature
        {
            get
            {
                return m_cylinderWaterInletTemperature;
            }
            set
            {
                // Raises PropertyChanged on every set, even when the value is unchanged; the two
                // properties below do the same.
                m_cylinderWaterInletTemperature = value;
                OnPropertyChanged("CylinderWaterInletTemperature");
            }
        }

        public string CylinderWaterOutletTemperature
        {
            get
            {
                return m_cylinderWaterOutletTemperature;
            }
            set
            {
                m_cylinderWaterOutletTemperature = value;
                OnPropertyChanged("CylinderWaterOutletTemperature");
            }
        }

        public string SeaWaterTemperatureDifference
        {
            get
            {
                return m_seaWaterTemperatureDifference;
            }
            set
            {
                m_seaWaterTemperatureDifference = value;
                OnPropertyChanged("SeaWaterTemperatureDifference");
            }
        }

        private AuxiliaryController m_panelController;

        /// <summary>
        /// The controller whose cooling system the panel shows; the panel's changes are reported to it.
        /// </summary>
        public AuxiliaryController PanelController
        {
            get
            {
                return m_panelController;
            }
            set
            {
                m_panelController = value;
                // Needs a non-null controller. Each set adds new handlers, and handlers added by
                // earlier sets stay subscribed.
                m_panelController.CoolingSystemChanged += (sender, e) => ShowCoolingSystem(m_panelController.GetActiveCoolingSystem());
                Changed += (sender, e) => m_panelController.InformCoolingSystemChanged();
                // Shows the active system at once, without waiting for the controller's first
                // change event.
                ShowCoolingSystem(m_panelController.GetActiveCoolingSystem());
            }
        }
        #endregion

        public CoolingSystemPanel()
        {
            InitializeComponent();
        }

        public void ChangeActiveCoolingSystem(CoolingSystem coolingSystem)
        {
            m_coolingSystem = coolingSystem;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Occurs when another system is chosen in the chooser.
        /// </summary>
        public event EventHandler<AuxiliarySystemChangedEventArgs> AuxiliarySystemChanged;

        /// <summary>
        /// The systems to choose from. Once they are given the panel is a chooser: it shows them
        /// instead of the values of the active system.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get { return SystemChooser.ItemsSource; }
            set
            {
                // Setting any value, null included, shows the chooser and collapses the value
                // container; no code here switches back.
                SystemChooser.ItemsSource = value;
                SystemChooser.Visibility = Visibility.Visible;
                Container.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The system chosen in the chooser.
        /// </summary>
        public object SelectedItem
        {
            get { return SystemChooser.SelectedItem; }
            set { SystemChooser.SelectedItem = value; }
        }

        private void SystemChooser_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection, or one that is not an IAuxiliarySystem, raises nothing.
            if (SystemChooser.SelectedItem is IAuxiliarySystem auxiliarySystem)
                AuxiliarySystemChanged?.Invoke(this, new AuxiliarySystemChangedEventArgs(auxiliarySystem));
        }

        private void ShowCoolingSystem(CoolingSystem coolingSystem)
        {
            // Stores the system first, so ActiveCoolingSystem matches the values shown.
            ChangeActiveCoolingSystem(coolingSystem);
            // For a null system each string becomes null and still raises PropertyChanged, which
            // clears any bound display.
            CylinderWaterInletTemperature = coolingSystem?.CylinderWaterInletTemperature.ToString(CultureInfo.CurrentCulture);
            CylinderWaterOutletTemperature = coolingSystem?.CylinderWaterOutletTemperature.ToString(CultureInfo.CurrentCulture);
            SeaWaterTemperatureDifference = coolingSystem?.SeaWaterTemperatureDifference.ToString(CultureInfo.CurrentCulture);
        }

        public event EventHandler Changed
        {
            add { ChangedEvent += value; }
            remove { ChangedEvent -= value; }
        }

        private void InvokeChanged(EventArgs args)
        {
            // With no subscribers nothing happens.
            ChangedEvent?.Invoke(this, args);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string info)
        {
            if(PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
