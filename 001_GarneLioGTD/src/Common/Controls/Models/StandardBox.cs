using System.Windows;

namespace GarneLio.GTD.Common.Controls.Models
{
    /// <summary>
    /// Standard Box is a definition for a standard control, which does not
    /// have any extra controls to extend the control.
    /// </summary>
    public class StandardBox : BaseBox
    {
        /// <summary>
        /// Applies the default style defined for the StandardBox.
        /// </summary>
        static StandardBox()
        {
            // Makes WPF apply the theme style keyed by StandardBox instead of the ContentControl
            // one.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(StandardBox),
                new FrameworkPropertyMetadata(typeof(StandardBox)));
        }
    }
}
