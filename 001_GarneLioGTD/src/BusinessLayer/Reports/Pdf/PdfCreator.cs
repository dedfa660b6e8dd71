/*
 * Collects report pages as XML and renders them into a PDF. Export empties the page list and then
 * raises each page event in a fixed order. The handlers call the Build methods, which append Page
 * elements to that shared list. The pages are wrapped in a Report document together with the root
 * of ResultsXml. XslTransformer applies Report.xslt from the template folder to produce XSL-FO,
 * and CreatePdf renders that stream into the output file. ResultsXml must be set before Export,
 * and a Build call only lasts if a handler makes it during Export, because each Export clears the
 * list first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using System.IO;

namespace GarneLio.GTD.BusinessLayer.Reports.Pdf
{
    public class PdfCreator
    {
        /// <summary>
        /// The XSL-FO stylesheet in the template folder that lays out the report's pages.
        /// </summary>
        public const string ReportStylesheet = "Report.xslt";

        /// <summary>
        /// The template folder: Export looks for Report.xslt here, and CreatePdf passes it to the
        /// renderer as the base for relative images.
        /// </summary>
        private readonly string _sourceXslFo;
        /// <summary>
        /// Read by CreatePdf; null after the one-argument constructor until Export stores its
        /// filePath here.
        /// </summary>
        private string _outputPdf;
        /// <summary>
        /// Filled by the Build methods in the order they are called, which becomes the page order
        /// of the report.
        /// </summary>
        private readonly List<XElement> _pages = new List<XElement>();

        public PdfCreator(string outputPdf, string basePath)
        {
            // May be null; CreatePdf called on its own needs a path here, while Export overwrites
            // it before rendering.
            _outputPdf = outputPdf;
            _sourceXslFo = basePath;
        }

        /// <summary>
        /// basePath is the template folder; the PDF path comes with Export.
        /// </summary>
        public PdfCreator(string basePath) : this(null, basePath)
        {
        }

        #region Page events

        // Raised by Export in this order; each handler builds its page.
        public event EventHandler OnBuildPage1;
        public event EventHandler OnBuildPage2;
        public event EventHandler OnBuildPage3;
        public event EventHandler OnBuildShopPage;
        public event EventHandler OnBuildPowerPage;
        /// <summary>
        /// The three diagram pages are raised as 15, 17, 14, the order of the list in Export, not
        /// by number.
        /// </summary>
        public event EventHandler OnBuildDiagram15Page;
        public event EventHandler OnBuildDiagram17Page;
        public event EventHandler OnBuildDiagram14Page;
        public event EventHandler OnBuildJacketCoolingSWSystemPage;
        public event EventHandler OnBuildCjesCoolingWeatherPage;
        public event EventHandler OnBuildFuelOilSystemTier1Page;
        public event EventHandler OnBuildFuelOilSystemTier2and3Page;
        public event EventHandler OnBuildMainEngineLubeOilSystemPage;
        public event EventHandler OnBuildCectCylinderLubePage;
        public event EventHandler OnBuildFreshWaterGeneratorPage;
        public event EventHandler OnBuildStartAirSystemPage;

        #endregion

        /// <summary>
        /// The results the pages show, as XML (ReportCreator.Serialize).
        /// </summary>
        public Stream ResultsXml { get; set; }

        #region Page builders

        // Each builder adds its page with its title, the results' section it lists and the
        // diagrams (SVG paths) it shows, and returns the title.
        public string BuildFirstPage() => AddPage("Engine data", "GeneralInformation");
        /// <summary>
        /// A null or empty single SVG is dropped by AddPage, so the page is still added, without a
        /// diagram.
        /// </summary>
        public string BuildCecImagePage(string svg) => AddPage("Exhaust gas", "ExhaustGasSystem", svg);
        public string BuildSerialLayoutPage(string svg) => AddPage("Serial layout", "InstallationData", svg);
        public string BuildFreshWaterGeneratorPage(string svg) => AddPage("Fresh water generator", "WasteHeatRecovery", svg);
        /// <summary>
        /// With no section, AddPage writes an empty Section attribute.
        /// </summary>
        public string BuildShopChartPage(string[] svgs) => AddPage("Shop test", null, svgs);
        public string BuildPowerPage(string[] svgs) => AddPage("Power", "EnginePowerLimitation", svgs);
        public string BuildJacketCoolingSWSystemPage(string[] svgs) => AddPage("Jacket cooling and sea water system", "CoolingSystem", svgs);
        public string BuildCjesCoolingWeatherPage(string[] svgs) => AddPage("Cooling water and scavenge air cooler", "SacLayout", svgs);
        public string BuildCectCylinderLubePage(string[] svgs) => AddPage("Cylinder lubrication", "OilConsumption", svgs);
        public string BuildMainEngineLubeOilSystemPage(string[] svgs) => AddPage("Main lubricating oil system", "LubricationOilSystem", svgs);
        public string BuildFuelOilSystemTier1Page(string[] svgs) => AddPage("Fuel oil system", "FuelOilSystem", svgs);
        /// <summary>
        /// Shares the FuelOilSystem section with the Tier 1 page, so both pages list the same part
        /// of the results.
        /// </summary>
        public string BuildFFuelOilSystemTier2and3Page(string[] svgs) => AddPage("Fuel oil system, Tier II and III", "FuelOilSystem", svgs);
        public string BuildStartAirSystemPage(string[] svgs) => AddPage("Starting air system", "StartingAirSystem", svgs);

        /// <summary>
        /// Null and empty paths are dropped, and duplicates are removed by exact string before each
        /// is turned into an absolute file URI. A relative path makes new Uri throw
        /// UriFormatException, and a null array passed to an array overload throws in Where.
        /// </summary>
        private string AddPage(string title, string section, params string[] svgs)
        {
            _pages.Add(new XElement("Page", new XAttribute("Title", title), new XAttribute("Section", section ?? string.Empty),
                svgs.Where(svg => !string.IsNullOrEmpty(svg)).Distinct().Select(svg => new XElement("Svg", new Uri(svg).AbsoluteUri))));
            return title;
        }

        #endregion

        /// <summary>
        /// Builds every page and writes the PDF to filePath; returns the path.
        /// </summary>
        public string Export(string filePath)
        {
            // An empty flag set hides no page, so every event with a subscriber is raised.
            return Export(filePath, new Dictionary<string, bool>());
        }

        /// <summary>
        /// Builds the pages, leaves out those whose event (named without "OnBuild") is flagged
        /// false, lays them out with the report stylesheet and renders the PDF to filePath.
        /// </summary>
        internal string Export(string filePath, Dictionary<string, bool> showPagesFlags)
        {
            // Without this, a second Export would repeat the pages of the first.
            _pages.Clear();
            // The delegates are read once here, so handlers added or removed by another handler
            // during the loop do not change this run.
            var events = new (string Name, EventHandler Handler)[]
            {
                (nameof(OnBuildPage1), OnBuildPage1), (nameof(OnBuildPage2), OnBuildPage2), (nameof(OnBuildPage3), OnBuildPage3),
                (nameof(OnBuildShopPage), OnBuildShopPage), (nameof(OnBuildPowerPage), OnBuildPowerPage),
                (nameof(OnBuildDiagram15Page), OnBuildDiagram15Page), (nameof(OnBuildDiagram17Page), OnBuildDiagram17Page),
                (nameof(OnBuildDiagram14Page), OnBuildDiagram14Page), (nameof(OnBuildJacketCoolingSWSystemPage), OnBuildJacketCoolingSWSystemPage),
                (nameof(OnBuildCjesCoolingWeatherPage), OnBuildCjesCoolingWeatherPage), (nameof(OnBuildFuelOilSystemTier1Page), OnBuildFuelOilSystemTier1Page),
                (nameof(OnBuildFuelOilSystemTier2and3Page), OnBuildFuelOilSystemTier2and3Page), (nameof(OnBuildMainEngineLubeOilSystemPage), OnBuildMainEngineLubeOilSystemPage),
                (nameof(OnBuildCectCylinderLubePage), OnBuildCectCylinderLubePage), (nameof(OnBuildFreshWaterGeneratorPage), OnBuildFreshWaterGeneratorPage),
                (nameof(OnBuildStartAirSystemPage), OnBuildStartAirSystemPage)
            };
            foreach (var pageEvent in events)
            {
                // The key is the event name without its prefix, so OnBuildShopPage is looked up as
                // ShopPage. A missing key or true raises the event, and only an explicit false
                // skips it. An event with no subscriber adds nothing.
                if (!showPagesFlags.TryGetValue(pageEvent.Name.Substring("OnBuild".Length), out var show) || show)
                    pageEvent.Handler?.Invoke(this, EventArgs.Empty);
            }

            var report = new XmlDocument();
            // The Report root holds Pages first, with the results root appended after it, so the
            // stylesheet sees both in one document.
            report.LoadXml(new XElement("Report", new XElement("Pages", _pages)).ToString());
            // Rewinds so the results are read from the start even if the caller has just written
            // them; ResultsXml has to be set and seekable.
            ResultsXml.Position = 0;
            var results = new XmlDocument();
            results.Load(ResultsXml);
            // ImportNode copies the whole results tree into the report document, because a node of
            // another XmlDocument cannot be appended as it is.
            report.DocumentElement.AppendChild(report.ImportNode(results.DocumentElement, true));

            // Disposing the transformer disposes its result stream, so CreatePdf has to run inside
            // this block.
            using (var transformer = new XslTransformer(report))
            {
                var errors = new List<Exception>();
                // Xslt collects exceptions instead of throwing. The first becomes the inner
                // exception below, and then no PDF file is created.
                transformer.Xslt(Path.Combine(_sourceXslFo, ReportStylesheet), errors);
                if (errors.Count > 0)
                    throw new InvalidOperationException("The report could not be laid out.", errors[0]);
                // CreatePdf reads the path from the field, so it is stored before the call.
                _outputPdf = filePath;
                CreatePdf(transformer.GetResultStream());
            }
            return filePath;
        }

        /// <summary>
        /// Renders the XSL-FO to the PDF file; missing folders of its path are created. Relative
        /// images are found in the template folder.
        /// </summary>
        public void CreatePdf(Stream inputFoStream)
        {
            // GetFullPath resolves a relative path against the current directory, so a bare file
            // name still yields a folder to check and create.
            var directory = Path.GetDirectoryName(Path.GetFullPath(_outputPdf));
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);
            // The transform leaves the position at the end, and the renderer has to read from the
            // start.
            inputFoStream.Position = 0;
            // File.Create overwrites an existing file. Disposing the manager closes the stream
            // even when rendering throws.
            using (var output = new OutputFileManager(_outputPdf) { FileStream = File.Create(_outputPdf) })
            {
                FoRenderer.FoToPdf.Render(inputFoStream, output.FileStream, _sourceXslFo);
            }
        }
    }
}
