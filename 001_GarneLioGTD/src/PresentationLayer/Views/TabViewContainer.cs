using System.Windows.Controls.Primitives;

namespace GarneLio.GTD.PresentationLayer.Views
{
    /// <summary>
    /// The container of the project tabs: the tabs as the list of the projects (of type T), and
    /// the display-option switch of the selected project, on (checked) for the specified display.
    /// </summary>
    public class TabViewContainer<T>
    {
        public TabViewContainer(Selector lvProjects)
        {
            LvProjects = lvProjects;
        }

        public Selector LvProjects { get; private set; }

        public ToggleButton ToggleSwitch { get; } = new ToggleButton { IsChecked = true };
    }
}
