/*
 * Shows one ReleaseInformation record. Before the XAML loads, the constructor stores the record,
 * sets a fixed short height and picks a background brush by whether the release is installed.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.Common.Controls
{
    /// <summary>
    /// Interaction logic for ReleaseInformationView.xaml
    /// </summary>
    public partial class ReleaseInformationView : UserControl, INotifyPropertyChanged
    {
        public ReleaseInformation ReleaseInformation { get; set; }
        public double ShortHeight { get; set; }
        public Brush BackgroundBrush { get; set; }

        public ReleaseInformationView(ReleaseInformation releaseInformation, bool installed = false)
        {
            ReleaseInformation = releaseInformation;
            ShortHeight = 250;
            // This runs before InitializeComponent, so the key must resolve from application-level
            // resources. A missing key throws, and a resource that is not a Brush yields null.
            BackgroundBrush = installed ? FindResource("ConsolasColorGradient2") as Brush : Brushes.White;

            // The XAML loads last, so its bindings see the values set above.
            InitializeComponent();
        }

        #region INotifyPropertyChanged Implementation

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string aPropertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(aPropertyName));
        }
        #endregion
    }
}
