using System.Collections.Generic;

namespace GarneLio.GTD.PresentationLayer.Graphics.OxyPlotGraphs
{
    /// <summary>
    /// Stand-in for the charts of the computed models (drawn with a plotting library that is not
    /// here): this program draws none, so none exists.
    /// </summary>
    public static class OxyPlotGraph
    {
        public static ModelAnalysis GetExistingAnalysis(string name)
        {
            return null;
        }
    }

    /// <summary>
    /// The models of a model analysis chart and the one selected.
    /// </summary>
    public class ModelAnalysis
    {
        public List<string> ModelAnalysisList { get; } = new List<string>();

        public string SelectedModel { get; private set; }

        public void UpdateSelectedModel(string jsonFilePath)
        {
            SelectedModel = jsonFilePath;
        }
    }
}
