using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using GarneLio.GTD.GTPaths;

namespace GarneLio.GTD.BusinessLayer.Reports.Svg
{
    /// <summary>
    /// Folders and files of the diagrams.
    /// </summary>
    public class SvgHelper
    {
        public static SvgHelper Instance { get; } = new SvgHelper();

        /// <summary>
        /// Creates the temporary folder (Properties.Settings.TempFolder) under the template folder
        /// and removes the diagrams left in it.
        /// </summary>
        public void PrepareTempFolder(string templatesPath)
        {
            var tempFolder = Path.Combine(templatesPath, Properties.Settings.Default.TempFolder);
            Directory.CreateDirectory(tempFolder);
            foreach (var file in Directory.GetFiles(tempFolder, "*" + GarneLio.GTD.Common.Constants.XMLConstants.SVG_EXTENTION))
                File.Delete(file);
        }

        /// <summary>
        /// The legacy folder of the caller's diagrams under the export folder, one for SVG and one
        /// for PNG, ending with a separator; it is created when missing.
        /// </summary>
        public string GetSaveLocationLegacy(string caller, bool create, bool perCaller, bool temp, bool svg)
        {
            var folder = Path.Combine(GTFolder.EXPORT_DIR, perCaller ? caller ?? string.Empty : string.Empty, svg ? "Svg" : "Png");
            if (create)
                Directory.CreateDirectory(folder);
            return folder + Path.DirectorySeparatorChar;
        }

        public static void SaveImage(string source, string destination)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(destination));
            File.Copy(source, destination, true);
        }

        public static void SaveImageAsPNG(string svgPath, string pngPath)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(pngPath));
            using (var bitmap = global::Svg.SvgDocument.Open(svgPath).Draw())
                bitmap.Save(pngPath, ImageFormat.Png);
        }

        /// <summary>
        /// The paper size the template catalog gives for the diagram's title, else A4.
        /// </summary>
        public static PaperSize GetPaperSize(Dictionary<string, PaperSize> templates, DiagramParameters parameters)
        {
            return parameters?.Title != null && templates.TryGetValue(parameters.Title, out var paperSize) ? paperSize : PaperSize.A4;
        }
    }
}
