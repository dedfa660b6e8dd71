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
        public InputSelection InputSelection { get; private set; }

        public SpecialOutputWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires each child control to its service. The general information control gets its own
        /// service, while the turbocharger and lubricating oil controls share OutputSpecialService.
        /// </summary>
        public void SetInputSelection(InputSelection input)
        {
            this.InputSelection = input;
            GeneralInformationControl.SetInputSelection(input.OutputSpecialGeneralInformationService);
            TurboChargerControl.SetInputSelection(input.OutputSpecialService);
            LubricatingOilSystemControl.SetInputSelection(input.OutputSpecialService);
        }

        /// <summary>
        /// Setting ItemsSource replaces any earlier list rather than adding to it.
        /// </summary>
        public void SetAvailableTurbocharger(IEnumerable<TurboCharger> turbochargers)
        {
            TurboChargerControl.ComboBoxInputBox.ItemsSource = turbochargers;
        }

        public void SetAvailableScavengeAirCooler(IEnumerable<ScavengeAirCooler> scavengeAirCoolers)
        {
            GeneralInformationControl.SetAvailableScavengeAirCooler(scavengeAirCoolers);
        }

        public void SetAvailableLubricatingOilSystem(IEnumerable<LubricatingOilSystem> lubricatingOilSystems)
        {
            LubricatingOilSystemControl.ComboBoxInputBox.ItemsSource = lubricatingOilSystems;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
        }
    }
}
