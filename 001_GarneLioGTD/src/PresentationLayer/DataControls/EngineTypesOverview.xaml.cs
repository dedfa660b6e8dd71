/*
 * Code-behind for a user control that only loads its markup and holds no state or logic of its
 * own.
 */
using System.Windows;
using System.Windows.Controls;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Interaction logic for EngineTypesOverview.xaml
    /// </summary>
    public partial class EngineTypesOverview : UserControl
    {

        public EngineTypesOverview()
        {
            InitializeComponent();
        }
    }
}
