using System;
using System.Windows;
using System.Windows.Controls;
using GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Shows the engine options (a list of SpecificationItem as DataContext) as check boxes and
    /// reports the user's choice.
    /// </summary>
    public partial class OptionPanel : UserControl
    {
        public OptionPanel()
        {
            InitializeComponent();
        }

        public event EventHandler<OptionSelectionChangedEventArgs> OptionSelectionChanged;

        /// <summary>
        /// The panel holds no subscriptions of its own.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Click, unlike Checked, comes only from the user, not from the binding.
        /// </summary>
        private void OptionCheckBox_Click(object sender, RoutedEventArgs e)
        {
            var checkBox = (CheckBox)sender;
            OptionSelectionChanged?.Invoke(this, new OptionSelectionChangedEventArgs(((SpecificationItem)checkBox.DataContext).Specification, checkBox.IsChecked == true));
        }
    }

    public class OptionSelectionChangedEventArgs : EventArgs
    {
        public EngineSpecification Option { get; private set; }

        public bool Selected { get; private set; }

        public OptionSelectionChangedEventArgs(EngineSpecification option, bool selected)
        {
            Option = option;
            Selected = selected;
        }
    }
}
