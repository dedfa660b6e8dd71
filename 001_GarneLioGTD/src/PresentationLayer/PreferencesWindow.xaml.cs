/*
 * Backs a preferences window whose XAML binds to the window's own properties, and each setter
 * raises PropertyChanged. When the license box loses focus, its text is checked against the input
 * selection's license service. File name components move one at a time between an available list
 * and a selected list. Each move is passed to the file name service, and then FileName is
 * announced again. CSR and part load edits become application-wide defaults for new projects and
 * are passed on through the CsrChanged and PartloadsChanged events.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GarneLio.GTD.BusinessLayer.InteractionLogic;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.PresentationLayer.DataControls;
using GarneLio.GTD.Tools;

namespace GarneLio.GTD.PresentationLayer
{
    /// <summary>
    /// Interaction logic for PreferencesWindow.xaml
    /// </summary>
    [SuppressMessage("Code Quality", "IDE0051:Die private Methode wird nie verwendet.", Justification = "Methods are called from XAML framework")]
    [SuppressMessage("Code Quality", "IDE1006:Benennungsstile", Justification = "Methods are called from XAML framework")]
    public partial class PreferencesWindow : Window, INotifyPropertyChanged
    {
        private string licenseInputText;
        private bool changeLicenseButtonAvailable;
        private bool removeLicenseButtonAvailable;
        private bool licenseOk;
        private bool showRedCross;
        private ObservableCollection<string> availableNameComponents;
        private ObservableCollection<string> selectedNameComponents;
        private string fileNameExample;
        private IInputSelection inputSelection;
        private double leftPageMargin;
        private readonly List<string> leftPageMarginItems;
        private readonly List<string> rightPageMarginItems;

        public event EventHandler PartloadsChanged;

        /// <summary>
        /// Passes the event on to subscribers; with no subscriber it does nothing.
        /// </summary>
        private void CallPartloadsChanged(EventArgs e)
        {
            PartloadsChanged?.Invoke(this, e);
        }

        public event EventHandler CsrChanged;

        private void CallCsrChanged(EventArgs e)
        {
            CsrChanged?.Invoke(this, e);
        }

        #region PropertyChanged stuff
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the delegate into a local first, so an unsubscribe between the null check and the
        /// call cannot leave a null to invoke. Setters call this even when the value has not
        /// changed.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion PropertyChanged stuff

        //------Interaction with business layer-----//
        public string LicenseInputText
        {
            get { return licenseInputText; }
            set { licenseInputText = value; RaisePropertyChanged("LicenseInputText"); }
        }

        //Control right side
        public bool ChangeLicenseButtonAvailable
        {
            get { return changeLicenseButtonAvailable; }
            set { changeLicenseButtonAvailable = value; RaisePropertyChanged("ChangeLicenseButtonAvailable"); }
        }

        public bool RemoveLicenseButtonAvailable
        {
            get { return removeLicenseButtonAvailable; }
            set { removeLicenseButtonAvailable = value; RaisePropertyChanged("RemoveLicenseButtonAvailable"); }
        }

        public bool LicenseOk
        {
            get { return licenseOk; }
            set { licenseOk = value; RaisePropertyChanged("LicenseOk"); }
        }

        public bool ShowRedCross
        {
            get { return showRedCross; }
            set { showRedCross = value; RaisePropertyChanged("ShowRedCross"); }
        }

        public ObservableCollection<string> AvailableNameComponents
        {
            get { return availableNameComponents; }
            set { availableNameComponents = value; RaisePropertyChanged("AvailableNameComponents"); }
        }

        public ObservableCollection<string> SelectedNameComponents
        {
            get { return selectedNameComponents; }
            set { selectedNameComponents = value; RaisePropertyChanged("SelectedNameComponents"); }
        }

        public string FileNameExample
        {
            get { return fileNameExample; }
            set { fileNameExample = value; RaisePropertyChanged("FileNameExample"); }
        }

        public IInputSelection InputSelection
        {
            get { return inputSelection; }
            set
            {
                inputSelection = value;
            }
        }

        public PreferencesWindow(IInputSelection inputSelection)
        {
            InputSelection = inputSelection;
            // The project's names are the components a file name can be built from.
            AvailableNameComponents = new ObservableCollection<string>(new[] { inputSelection.ProjectName, inputSelection.Yard, inputSelection.Owner }.Where(c => !string.IsNullOrEmpty(c)));
            // Starts empty, so every component begins on the available side.
            SelectedNameComponents = new ObservableCollection<string>();
            // Set before InitializeComponent, so the bindings created there read the initial
            // license state.
            LicenseOk = UserPermissionsManager.Instance.IsLicenseAvailable;

            InitializeComponent();

            // Must follow InitializeComponent, because the named PartloadConfiguratorControl field
            // is only assigned while the XAML loads.
            PartloadConfiguratorControl.AddPartLoads(ApplicationManager.GetApplicationManager().StandardPartloads);
        }

        /// <summary>
        /// The file name the selected components give for this project.
        /// </summary>
        public string FileName => inputSelection.FileNameOptionService.FileName;

        /// <summary>
        /// Any outcome of the check enables both license buttons. The typed text is stored in the
        /// main input service whether or not it passed.
        /// </summary>
        private void InputCheck()
        {
            if (inputSelection.LicenseService.ControlLicense(licenseInputText))
            {
                LicenseOk = true;
            }
            else
            {
                LicenseOk = false;
            }

            inputSelection.MainInputService.LicenseString = licenseInputText;

            ChangeLicenseButtonAvailable = true;
            RemoveLicenseButtonAvailable = true;
        }

        //----- Buttons -----//

        private void RemoveLicenseButton_Click_1(object sender, RoutedEventArgs e)
        {
            // Set through the property, so the bound text box clears as well.
            LicenseInputText = string.Empty;
            LicenseOk = false;

            // Stores the now empty text as the license string.
            inputSelection.LicenseService.LicenseString = LicenseInputText;
        }

        private void CsrInputBox_CsrChanged(object sender, EventArgs e)
        {
            // New projects get this CSR.
            ApplicationManager.GetApplicationManager().StandardCsr = ((CsrInputBox)sender).CsrValue;
            // Forwards the CSR box's own event args after the new default has been stored.
            CallCsrChanged(e);
        }

        private void PartloadConfigurator_PartloadChanged(object sender, Common.CustomEventArgs.PartloadChangedEventArgs e)
        {
            // New projects get the part loads now listed.
            ApplicationManager.GetApplicationManager().StandardPartloads = ((PartloadConfigurator)sender).PartloadViews.Select(view => view.Value).ToList();
            // Forwarded only after the defaults hold the new list, so subscribers already see it.
            CallPartloadsChanged(e);
        }

        private void TextBoxBorder_GotFocus(object sender, RoutedEventArgs e)
        {

            // Clicking the border around the license box moves focus into the box itself.
            LicenseTextBox.Focus();
        }

        private void TextBoxBorder_GotFocus_1(object sender, KeyboardFocusChangedEventArgs e)
        {
            LicenseTextBox.Focus();
        }

        private void LicenseTextBox_LostFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Leaving the license box is what triggers validation of its text.
            InputCheck();
        }

        private void ButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            // Single-space entries are stripped before the next component is picked.
            while (AvailableNameComponents.Contains(@" "))
            {
                AvailableNameComponents.Remove(@" ");
            }

            // Takes the first available component; with none left, nothing changes.
            string k = AvailableNameComponents.FirstOrDefault();
            if (k == null)
            {
                return;
            }

            AvailableNameComponents.Remove(k);
            SelectedNameComponents.Add(k);
            // Appends the moved component as a new line in the example text.
            FileNameExample = FileNameExample + Environment.NewLine + k;

            // The service gets the whole selected list, then recomputes the name, and only then is
            // FileName raised so bindings read the new value.
            inputSelection.FileNameOptionService.SetSelectedNameComponent(SelectedNameComponents);
            inputSelection.FileNameOptionService.UpdateFileName();
            RaisePropertyChanged("FileName");
        }

        private void ButtonRemove_Click(object sender, RoutedEventArgs e)
        {
            while (SelectedNameComponents.Contains(" "))
            {
                SelectedNameComponents.Remove(" ");
            }

            // Removes the last selected component, so adding and removing work like a stack.
            // Example: with Proj and Yard selected and Owner available, removing puts Yard back
            // after Owner, so the next add takes Owner.
            string k = SelectedNameComponents.LastOrDefault();
            if (k == null) return;

            SelectedNameComponents.Remove(k);
            AvailableNameComponents.Add(k);
            // Rebuilds the example text from what remains selected instead of trimming the old
            // text.
            FileNameExample = string.Join(Environment.NewLine, SelectedNameComponents);

            inputSelection.FileNameOptionService.SetSelectedNameComponent(SelectedNameComponents);
            inputSelection.FileNameOptionService.UpdateFileName();
            RaisePropertyChanged("FileName");
        }
    }
}
