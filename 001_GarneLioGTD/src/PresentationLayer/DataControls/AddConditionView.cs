using System;
using System.Windows.Controls;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// The entry that offers to add a condition; the configurator shows or hides it.
    /// </summary>
    public class AddConditionView : UserControl
    {
        public AddConditionView()
        {
            var button = new Button { Content = "+", ToolTip = "Add condition" };
            button.Click += (sender, e) => AddConditionRequested?.Invoke(this, new AddConditionRequestedEventArgs());
            Content = button;
        }

        /// <summary>
        /// Raised when the entry is clicked.
        /// </summary>
        public event EventHandler<AddConditionRequestedEventArgs> AddConditionRequested;
    }
}
