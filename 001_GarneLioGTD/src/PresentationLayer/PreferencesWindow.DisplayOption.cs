using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.PresentationLayer
{
    /// <summary>
    /// The display option of the current project, as the preferences window is given it and
    /// leaves it ("True" for the specified display, "False" otherwise).
    /// </summary>
    public partial class PreferencesWindow
    {
        /// <summary>The display option the window was opened with.</summary>
        public string previousDisplayOption;

        public PreferencesWindow(IInputSelection inputSelection, int projectId, string displayOption) : this(inputSelection)
        {
            ProjectId = projectId;
            previousDisplayOption = displayOption;
            CurrentProjectToggleSwitch = displayOption;
        }

        /// <summary>The project whose preferences are shown.</summary>
        public int ProjectId { get; private set; }

        /// <summary>The display option as the window leaves it.</summary>
        public string CurrentProjectToggleSwitch { get; set; }
    }
}
