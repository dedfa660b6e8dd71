using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Interaction logic for TuningViewPanel.xaml
    /// </summary>
    public partial class TuningViewPanel
    {
        /// <summary>
        /// Raised when the selection changes.
        /// </summary>
        public event EventHandler<TuningSelectionChangedEventArgs> SelectionChanged;

        /// <summary>
        /// Constructor.
        /// Initializes the visual component.
        /// </summary>
        public TuningViewPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Method to change the elements there are shown in the control.
        /// </summary>
        /// <param name="newTuningItems"></param>
        public void ChangeTunings(List<SpecificationItem> newTuningItems)
        {

            if (TuningItemsControl == null) return;

            // A null list hides the whole control. An empty list keeps it visible with every
            // tagged button disabled.
            if(newTuningItems == null)
            {
                TuningItemsControl.Visibility = Visibility.Collapsed;
                return;
            }

            // Set visibility to visible.
            TuningItemsControl.Visibility = Visibility.Visible;

            // Entries that are not enabled never enable a button. The query is lazy, so it runs
            // again for each button below.
            var engineSpecifications = newTuningItems.Where(item => item.Enabled).Select(item => item.Specification).Distinct();

            // Every item must be a RadioButton, or the cast in the loop throws.
            foreach (RadioButton button in TuningItemsControl.Items)
            {
                // Buttons without an EngineSpecification tag keep their current enabled state.
                var engineSpecification = button.Tag as EngineSpecification?;
                if (engineSpecification == null)
                    continue;

                // enabled when the particular specification item is included within the new items.
                button.IsEnabled = engineSpecifications.Any(es => es == engineSpecification);
            }
        }

        void OnSelectionChanged(TuningSelectionChangedEventArgs e)
        {
            SelectionChanged?.Invoke(this, e);
        }

        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            var radioButton = sender as RadioButton;
            var engineSpecification = radioButton.Tag as EngineSpecification?;

            // A button without an EngineSpecification tag raises no selection event.
            if (!engineSpecification.HasValue)
                return;

            OnSelectionChanged(new TuningSelectionChangedEventArgs(engineSpecification.Value));
        }

        /// <summary>
        /// Called on dispose.
        /// </summary>
        public void Dispose()
        {
            // nop
        }
    }
}
