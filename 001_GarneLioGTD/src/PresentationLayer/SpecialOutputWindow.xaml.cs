/*
 * Hosts three child controls that share the single input selection passed in through
 * SetInputSelection and work on it directly. The caller fills the controls' combo boxes with the
 * turbochargers, scavenge air coolers and lubricating oil systems to choose from.
 */
using System.Collections.Generic;
using System.Windows;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.PresentationLayer
{
    /// <summary>
    /// Interaction logic for SpecialOutputWindow.xaml
    /// </summary>
    public partial class SpecialOutputWindow : Window
    {
        /// <summary>
        /// Only SetInputSelection assigns this, at the same moment as the child controls.
        /// </summary>
        public InputSelection InputSelection { get; private set; }

        public SpecialOutputWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the input selection on to each child control, which works on it directly.
        /// </summary>
        public void SetInputSelection(InputSelection input)
        {
            this.InputSelection = input;
            GeneralInformationControl.InputSelection = input;
            TurboChargerControl.InputSelection = input;
            LubricatingOilSystemControl.InputSelection = input;
        }

        public void SetAvailableTurbocharger(IEnumerable<TurboCharger> turbochargers)
        {
            // Replaces the choices outright; the scavenge air cooler list below goes to a second
            // box inside the same turbocharger control.
            TurboChargerControl.ComboBoxInputBox.ItemsSource = turbochargers;
        }

        public void SetAvailableScavengeAirCooler(IEnumerable<ScavengeAirCooler> scavengeAirCoolers)
        {
            TurboChargerControl.ScavengeAirCoolerSelectionBox.ItemsSource = scavengeAirCoolers;
        }

        public void SetAvailableLubricatingOilSystem(IEnumerable<LubricatingOilSystem> lubricatingOilSystems)
        {
            LubricatingOilSystemControl.ComboBoxInputBox.ItemsSource = lubricatingOilSystems;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Closes the window; the input selection has already been changed in place by the
            // child controls.
            Close();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
        }
    }
}
