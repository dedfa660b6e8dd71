/*
 * Code-behind for the plus tab's view: its constructor only builds the XAML content, and its
 * loaded and mouse-wheel handlers do nothing.
 */
using System.Windows.Controls;
using System;
using System.Windows.Input;

namespace GarneLio.GTD.PresentationLayer.Views
{
    /// <summary>
    /// Interaction logic for PlusTabView.xaml
    /// </summary>
    public partial class PlusTabView
    {
        public PlusTabView()
        {
            InitializeComponent();
        }

        private void PlusTab_OnLoaded(object sender, EventArgs e)
        {
        }

        private void PlusTab_OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
        }
    }
}
