namespace GarneLio.GTD.BusinessLayer.Services.Logging
{
    /// <summary>
    /// Stand-in for the logged performance indicators of the computed models and their analysis
    /// chart, which this program does not draw.
    /// </summary>
    public class LogEntityPerformanceIndicators
    {
        public ModelAnalysisControlManager ModelAnalysisControlManager { get; } = new ModelAnalysisControlManager();
    }

    /// <summary>
    /// Stand-in for the layout of the model analysis chart.
    /// </summary>
    public class ModelAnalysisControlManager
    {
        /// <summary>Lays out the chart; there is none to lay out.</summary>
        public void PlotLayout()
        {
        }
    }
}
