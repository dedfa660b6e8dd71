using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Head of the results view: the condition whose results are shown, and the export and print
    /// requests.
    /// </summary>
    public partial class ResultsOverview : UserControl
    {
        public ResultsOverview()
        {
            InitializeComponent();
        }

        public event EventHandler<RequestFileExportEventArgs> RequestExport;

        public event EventHandler<RequestFileExportEventArgs> RequestPrint;

        public event EventHandler ConditionSelectionChanged;

        public ConditionResult SelectedCondition => ConditionBox.SelectedItem as ConditionResult;

        /// <summary>
        /// Lists the conditions of the results (every mode has the same) and selects the first.
        /// </summary>
        public void InitializeConditionResultControls(Results results)
        {
            ConditionBox.ItemsSource = results?.ModeResults?.FirstOrDefault()?.ConditionResults;
            ConditionBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Tells the listeners that the conditions on show changed.
        /// </summary>
        public void ConditionsHaveChanged()
        {
            ConditionSelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ConditionBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ConditionsHaveChanged();
        }

        /// <summary>
        /// The button's Tag is the report type asked for.
        /// </summary>
        private void ExportButton_Click(object sender, RoutedEventArgs e)
        {
            RequestExport?.Invoke(this, new RequestFileExportEventArgs((ReportType)((Button)sender).Tag, 0));
        }

        private void PrintButton_Click(object sender, RoutedEventArgs e)
        {
            RequestPrint?.Invoke(this, new RequestFileExportEventArgs(ReportType.Pdf, 0));
        }
    }
}
