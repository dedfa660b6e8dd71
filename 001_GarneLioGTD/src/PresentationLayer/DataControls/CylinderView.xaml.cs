/*
 * Shows a single cylinder. Its number and selection state are dependency properties, so markup can
 * bind and style them, and a mouse press flips the selection.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GarneLio.GTD.PresentationLayer.DataControls 
{
    public partial class CylinderView : UserControl
    {
        /// <summary>
        /// The defaults are cylinder 0 and not selected, and no property-changed callbacks are
        /// registered.
        /// </summary>
        public static readonly DependencyProperty CylinderNumberProperty = DependencyProperty.Register(
            "CylinderNumber", typeof(int), typeof(CylinderView), new PropertyMetadata(0));
        
        public static readonly DependencyProperty SelectedProperty = DependencyProperty.Register(
            "Selected", typeof(bool), typeof(CylinderView), new PropertyMetadata(false));
        
        public int CylinderNumber
        {
            get => (int)GetValue(CylinderNumberProperty);
            set => SetValue(CylinderNumberProperty, value);
        }
        
        public bool Selected
        {
            get => (bool)GetValue(SelectedProperty);
            set => SetValue(SelectedProperty, value);
        }
      
             
        public CylinderView()
        {
            InitializeComponent();
        }
        
        public void Dispose()
        {
        }
       
        private void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // This toggles only this view's own Selected property. CylinderViewPanel sets the
            // selection of its CylinderItem objects separately.
            Selected = !Selected;
        }
    }
}
