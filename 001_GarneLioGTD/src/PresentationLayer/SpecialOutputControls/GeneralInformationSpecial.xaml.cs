/*
 * A user control that holds an InputSelection handed to it from outside and implements
 * INotifyPropertyChanged for its bindings; its visible content comes from the XAML set up by
 * InitializeComponent.
 */
using System.Windows.Controls;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.DataObjects;
using System.ComponentModel;
using GarneLio.GTD.BusinessLayer.InteractionLogic;
using System.Windows;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using System.Windows.Resources;

namespace GarneLio.GTD.PresentationLayer.SpecialOutputControls
{
    public partial class GeneralInformationSpecial : UserControl, INotifyPropertyChanged
    {
        #region Properties

        private InputSelection _InputSelection;

        /// <summary>
        /// Property to the InputSelctionobject
        /// </summary>
        public InputSelection InputSelection
        {
            get
            {
                return _InputSelection;
            }
            set
            {
                // Only stores the reference; no PropertyChanged is raised here, so bindings on
                // InputSelection see a new object only when they read the property again.
                _InputSelection = value;
            }
        }
        #endregion

        #region Constructors
        public GeneralInformationSpecial()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods


        private void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call skips raising when no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Properties
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
