using System;
using System.Windows.Controls;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Entry row for a new part load: a text box for its percentage.
    /// </summary>
    public class AddPartLoadView : UserControl
    {
        public AddPartLoadView()
        {
            TextBox = new TextBox();
            Content = TextBox;
        }

        public TextBox TextBox { get; }

        public event EventHandler IsMenuOpenChanged;
    }
}
