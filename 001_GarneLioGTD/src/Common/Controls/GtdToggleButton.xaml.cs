/*
 * A toggle button user control. A mouse press flips Active, copies it onto the GtdButtonRoot
 * element and raises PropertyChanged, while ToogleOff resets both to false. Text is a dependency
 * property, so the caption can be bound.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GarneLio.GTD.Common.Controls
{
    /// <summary>
    /// Interaction logic for GtdToggleButton.xaml
    /// </summary>
    public partial class GtdToggleButton : UserControl, INotifyPropertyChanged
    {
        #region Local Variable Declarations
        /// <summary>
        /// BindsTwoWayByDefault makes bindings on Text write changes back to their source without
        /// Mode=TwoWay being set. The default value is an empty string.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", 
                                                                                            typeof(string),
                                                                                            typeof(GtdToggleButton), 
                                                                                            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        #endregion
        #region Properties 

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public bool Active { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        public GtdToggleButton()
        {
            InitializeComponent();
        }

        public void ToogleOff()
        {
            // This reset raises no PropertyChanged, so listeners that the mouse handler notifies
            // are not told of it.
            GtdButtonRoot.Active = Active = false;
        }

        private void GtdButtonRoot_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Active is the only source of this state; the root element receives a copy of it on
            // each press.
            GtdButtonRoot.Active = Active = !Active;

            OnPropertyChanged(nameof(Active));
        }

        #region INotifyPropertyChanged Implementation

        private void OnPropertyChanged(string aPropertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(aPropertyName));
        }

        #endregion        
    }
}
