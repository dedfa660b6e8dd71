using System.Windows.Controls;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// The entry that offers to add a condition; the configurator shows or hides it.
    /// </summary>
    public class AddConditionView : UserControl
    {
    }
}
