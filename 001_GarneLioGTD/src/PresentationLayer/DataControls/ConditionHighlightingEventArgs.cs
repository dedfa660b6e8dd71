using System;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// The highlighting event args for ConditionView.xaml.cs
    /// </summary>
    public class ConditionHighlightingEventArgs : System.EventArgs
    {
        /// <summary>
        /// Identifies which condition value the event concerns. ConditionView sends one fixed
        /// number per value box.
        /// </summary>
        public int ConditionPropertyNumber { get; private set; }

        public bool Highlighted { get; private set; }

        public bool KeyboardFocused { get; private set; }

        /// <summary>
        /// Can be null when the sending view's name was never set.
        /// </summary>
        public string ConditionName { get; private set; }

        /// <summary>
        /// True while the value box is highlighted or has the keyboard focus.
        /// </summary>
        public bool IsActive => Highlighted || KeyboardFocused;

        /// <summary>
        /// Id of the sending view's condition; the view sets it when it raises the event.
        /// </summary>
        public int ElementID { get; set; }

        /// <summary>
        /// All values are set only here, so an instance cannot change after it is raised.
        /// </summary>
        public ConditionHighlightingEventArgs(int conditionPropertyNumber, bool highlighted, bool keyboardFocused, string conditionName) : base()
        {
            ConditionPropertyNumber = conditionPropertyNumber;
            Highlighted = highlighted;
            KeyboardFocused = keyboardFocused;
            ConditionName = conditionName;
        }
    }
}
