using System;
using System.Windows;
using System.Windows.Controls;

namespace GarneLio.GTD.PresentationLayer.Views
{
    /// <summary>
    /// Interaction logic for LoadingView.xaml
    /// </summary>
    public partial class LoadingView
    {
        public LoadingView()
        {
            InitializeComponent();

            // The 24 and 48 offsets leave margins inside the XAML-defined Width and Height.
            this.LoadingRectangle.Width = this.Width - 24;
            this.LoadingRectangle.Height = this.Height - 48;
        }

        /// <summary>
        /// The view this loading view hands over to once loaded (a start page or a main view);
        /// none in this program.
        /// </summary>
        public FrameworkElement MainView { get; set; }

        /// <summary>
        /// True when the view handed over to is a start page.
        /// </summary>
        public bool IsLoadingStartPageAccessible => MainView is StartPageView;

        /// <summary>
        /// The loading bar.
        /// </summary>
        public FrameworkElement LoadingIcon => this.LoadingRectangle;

        /// <summary>
        /// Shows the loading as complete.
        /// </summary>
        public void Update()
        {
            FillOut(1);
        }

        public void FillOut(double percent)
        {
            // percent is a fraction from 0 to 1, not 0 to 100. Any value outside that range
            // throws.
            if (percent < 0 || percent > 1)
                throw new ArgumentOutOfRangeException();

            double containerWidth = this.Width - 24;
            // With Width 424 the container is 400, so 0.25 gives a bar width of 100.
            this.LoadingRectangle.Width = percent * containerWidth;
            // Rounded corners are applied only when the bar is completely full.
            if (percent == 1)
            {
                this.LoadingRectangle.RadiusX = 12;
                this.LoadingRectangle.RadiusY = 12;
            }
            else
            {
                this.LoadingRectangle.RadiusX = 0;
                this.LoadingRectangle.RadiusY = 0;
            }
        }
    }
}
