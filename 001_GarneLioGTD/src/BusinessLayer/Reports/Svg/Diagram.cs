/*
 * Describes one SVG report template. The constructor fixes the template folder from the settings,
 * and GetSvgPath appends the file name to it. The public properties carry per-report data such as
 * the parameters, the data node and the output location.
 */
namespace GarneLio.GTD.BusinessLayer.Reports.Svg
{
    public class Diagram
    {
        private readonly string path;
        private readonly string fileName;

        public DiagramParameters Parameters { get; set; }

        public string Caller { get; set; }
        public string RelativeLocation { get; set; }
        public string FullLocation { get; set; }
        public System.Xml.XmlNode DataNode { get; set; }
        public string OutputLocation { get; set; }
        public PaperSize PaperType { get; set; }
        public string Name { get; set; }

        public Diagram() : this(string.Empty, string.Empty)
        {
        }

        public Diagram(string relativPath, string fileName)
        {
            // No separator is inserted before ReportTemplates, so DebugAppDir must end with one;
            // for example, "D:\App\" and "ReportTemplates" give "D:\App\ReportTemplates\".
            path = string.Concat(Properties.Settings.Default.DebugAppDir,
                                 Properties.Settings.Default.ReportTemplates + @"\");
            this.fileName = fileName;
            RelativeLocation = relativPath;
        }

        public string GetSvgPath()
        {
            return string.Concat(path, fileName);
        }
    }
}
