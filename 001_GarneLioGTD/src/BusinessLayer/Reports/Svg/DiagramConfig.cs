using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace GarneLio.GTD.BusinessLayer.Reports.Svg
{
    /// <summary>
    /// Reads the template parameters of the diagrams.
    /// </summary>
    public static class DiagramConfig
    {
        /// <summary>
        /// The paper size of each diagram template, by title; templates not named here are A4.
        /// </summary>
        public static Dictionary<string, PaperSize> GetDeltatauTemplates { get; } = new Dictionary<string, PaperSize>();

        /// <summary>
        /// The default parameters in the diagram's parameter file: each child element of the root
        /// is a parameter by its name (Title, PerformanceName, Condition or a further one). A
        /// missing file gives empty parameters.
        /// </summary>
        public static DiagramParameters GetParams(string xmlPath)
        {
            var parameters = new DiagramParameters();
            if (!File.Exists(xmlPath))
                return parameters;
            foreach (var element in XDocument.Load(xmlPath).Root.Elements())
            {
                switch (element.Name.LocalName)
                {
                    case nameof(DiagramParameters.Title): parameters.Title = element.Value; break;
                    case nameof(DiagramParameters.PerformanceName): parameters.PerformanceName = element.Value; break;
                    case nameof(DiagramParameters.Condition): parameters.Condition = element.Value; break;
                    default: parameters[element.Name.LocalName] = element.Value; break;
                }
            }
            return parameters;
        }
    }

    /// <summary>
    /// The callers a diagram is made for; they name the legacy folders.
    /// </summary>
    public static class DiagramCaller
    {
        public const string Calculation = "Calculation";
    }

    public enum PaperSize
    {
        A4,
        A3,
        Letter
    }
}
