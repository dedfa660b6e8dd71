using System;
using System.Windows.Controls;
using GarneLio.GTD.PresentationLayer.Controls;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Entry row for a new part load: a numeric box for its percentage, confirmed with Enter.
    /// </summary>
    public class AddPartLoadView : UserControl
    {
        public AddPartLoadView()
        {
            TextBox = new NumericTextBox();
            Content = TextBox;
        }

        public NumericTextBox TextBox { get; }

        public event EventHandler IsMenuOpenChanged;
    }
}
