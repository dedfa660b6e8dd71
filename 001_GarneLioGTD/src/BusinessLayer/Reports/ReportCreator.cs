/*
 * Produces the engine report in three forms from one Results object: a PDF built page by page from
 * SVG diagrams, an XLSX workbook of three sheets, and an XML file. SetResults must come first,
 * since every export reads _results; it also puts the results into the session, where the exhaust
 * gas page reads them. For the PDF, the results are serialized for the pages, shop test plot data
 * is written beside the templates, and each page event of PdfCreator is bound to a builder that
 * renders its diagrams through SvgCreator. Failures of the template-based diagram rendering are
 * gathered in Errors rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.Display;
using GarneLio.GTD.BusinessLayer.Reports.Xlsx;
using GarneLio.GTD.Common.Constants;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.DataObjects.PropulsionPlant;
using GarneLio.GTD.Common.Extensions;
using GarneLio.GTD.Setting;

using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using ModeResult = GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels.ModeResult;
using Results = GarneLio.GTD.BusinessLayer.Common.ResultModels.Results;
using GarneLio.GTD.BusinessLayer.Common.DataModels;
using GarneLio.GTD.BusinessLayer.Common.Interfaces;
using GarneLio.GTD.BusinessLayer.Reports.Pdf;
using DiagramConfig = GarneLio.GTD.BusinessLayer.Reports.Svg.DiagramConfig;
using DiagramParameters = GarneLio.GTD.BusinessLayer.Reports.Svg.DiagramParameters;
using GarneLio.GTD.BusinessLayer.Reports.Svg;
using GarneLio.GTD.GTPaths;
using GarneLio.GTD.Tools;

namespace GarneLio.GTD.BusinessLayer.Reports
{
    public class ReportCreator
    {
        /// <summary>
        /// Set only through SetResults; every export and WriteShopTestPlots dereference it, so
        /// calling them before SetResults fails.
        /// </summary>
        private Results _results;
        /// <summary>
        /// Set only by CreateXml; SaveXml2Disk needs it, so CreateXml must run first.
        /// </summary>
        private ReportXmlBuilder _builder;

        public string BaseInputPath { get; set; }
        public string BaseOutputPath { get; set; }
        public List<Exception> Errors { get; set; }

        /// <summary>
        /// Reads templates from BASE_FOLDER plus the templates path and writes into the export
        /// folder. It creates the template folder, its documents subfolder and the export documents
        /// folder when they are missing. BaseOutputPath ends with a backslash, so file names can be
        /// appended to it directly.
        /// </summary>
        public ReportCreator()
        {
            string templateFolder = GTFolder.BASE_FOLDER + Settings.Current.Path_Report_Templates;
            if (!Directory.Exists(templateFolder))
                Directory.CreateDirectory(templateFolder);
            BaseInputPath = Path.Combine(templateFolder, Settings.Current.Path_DocumentsFolder);
            if (!Directory.Exists(BaseInputPath))
                Directory.CreateDirectory(BaseInputPath);
            BaseOutputPath = GTFolder.EXPORT_DIR + Settings.Current.Path_DocumentsFolder + "\\";
            if (!Directory.Exists(GTFolder.EXPORT_DIR + Settings.Current.Path_DocumentsFolder))
                Directory.CreateDirectory(GTFolder.EXPORT_DIR + Settings.Current.Path_DocumentsFolder);
            Errors = new List<Exception>();
        }

        /// <summary>
        /// Takes the template folder from the caller and, unlike the parameterless constructor,
        /// creates no folders, so they must already exist. The diagram methods still read their
        /// templates from BASE_FOLDER, not from this folder.
        /// </summary>
        public ReportCreator(string templateFolder)
        {
            BaseInputPath = Path.Combine(templateFolder, Settings.Current.Path_DocumentsFolder);
            BaseOutputPath = GTFolder.EXPORT_DIR + Settings.Current.Path_DocumentsFolder + "\\";
            Errors = new List<Exception>();
        }

        /// <summary>
        /// Hands the SVG template folder to SvgHelper, which prepares its temporary folder from it.
        /// </summary>
        public void PrepareTempFolder()
        {
            var templatesPath = GetSvgTemplatesPath();
            SvgHelper.Instance.PrepareTempFolder(templatesPath);
        }

        /// <summary>
        /// Renders a template diagram with no caller and no name, so SvgCreator returns the path of
        /// the SVG it wrote. A rendering failure is added to Errors, and the path is still
        /// returned.
        /// </summary>
        public string CreateSvg(string relativePath, DiagramParameters xslTemplateParams = null)
        {
            var svgCreator = new SvgCreator(new XslTransformer(), GTFolder.BASE_FOLDER + Settings.Current.Path_Report_Templates, Errors);
            return svgCreator.Xslt4Diagram(null, relativePath, xslTemplateParams);
        }

        /// <summary>
        /// A fresh GUID is passed as the diagram name. Because SvgCreator returns the name whenever
        /// one is given, this method returns that GUID, not the SVG path.
        /// </summary>
        public string CreateSvg(Diagram diagram)
        {
            var svgCreator = new SvgCreator(new XslTransformer(), GTFolder.BASE_FOLDER + Settings.Current.Path_Report_Templates, Errors);
            var filename = Guid.NewGuid().ToString();
            return svgCreator.Xslt4Diagram(DiagramCaller.Calculation, diagram.RelativeLocation, diagram.Parameters, filename);
        }

        #region Private PDF helpers

        /// <summary>
        /// Writes Report.pdf into the export folder with an empty page flag set.
        /// </summary>
        public string CreatePdf(bool simplified)
        {
            UpdateProjectPreferences("Test0", "Test1", "Test2");
            return CreatePdf(Path.Combine(GTFolder.EXPORT_DIR, "Report.pdf"), new Dictionary<string, bool>(), simplified);
        }

        /// <summary>
        /// Loads the diagram's XSLT parameters from {relativePath}.xml in the template folder and
        /// renders the diagram with them. In simplified mode the "overall" parameter is forced to
        /// "no". Every caller here passes false, so the parameters are used as read.
        /// </summary>
        private string GetSvgImage(bool simplified, string relativePath)
        {
            var filePath = Path.Combine(GTFolder.BASE_FOLDER + Settings.Current.Path_Report_Templates, relativePath + ".xml");
            var xslTemplateParams = DiagramConfig.GetParams(filePath);
            if (simplified)
                xslTemplateParams["overall"] = "no";
            return CreateSvg(relativePath, xslTemplateParams);
        }

        /// <summary>
        /// Page one takes no diagram; PdfCreator builds it alone.
        /// </summary>
        private string CreatePageOne(PdfCreator creator, bool simplified)
        {
            return creator.BuildFirstPage();
        }

        /// <summary>
        /// Returns the SVG path of the exhaust gas diagram, Diag11. Only in TIER3 mode are its
        /// figures written here as inline data; other modes render the template data as it stands.
        /// </summary>
        public string GetExhaustGasSvg()
        {
            if (SessionManager.Instance.RuntimeSettings.Results.OperationMode == OperationMode.TIER3)
            {
                // The TIER3 mode result is looked up in the session's results, which SetResults
                // sets to the same object as _results. Its first condition supplies the figures.
                ModeResult modeResult = SessionManager.Instance.RuntimeSettings.ModeResults.FirstOrDefault(s => s.OperationMode == OperationMode.TIER3.GetEnumDescription());
                ConditionResult mcR = modeResult.ConditionResults.First();

                // CN is rounded half away from zero to generalPrecision decimals and printed with
                // a decimal comma; for example, 12.346 at two decimals gives "12,35". The cooling
                // water temperature uses its default text, and the other two texts are fixed.
                var xmlData = $@"
                    <data xmlns=""http://www.roguewave.com/Deltatau1"">
                         <text x=""51.2"" y = ""59.08"" style=""fill:#333; font-size:8.0pt; font-family:Tahoma;"" >{Math.Round(mcR.EngineState.CN, GTConstants.generalPrecision, MidpointRounding.AwayFromZero).ToString().Replace('.', ',')}</text>
                                  <text x=""59.84"" y=""59.08"" style=""fill:#000; font-size:8.0pt; font-family:Tahoma;"">100</text>
                                   <text x=""78.32"" y = ""59.08"" style=""fill:#333; font-size:8.0pt; font-family:Tahoma;"" >{mcR.Condition.CondCoolingWaterTemperature.Value}</text>
                               <text x=""100.96"" y=""59.08"" style=""fill:#000; font-size:8.0pt; font-family:Tahoma;"">25</text>
                              </data>";
                // The data file is named after the operation mode, as its description followed by
                // "_Diag11", and is transformed with the Diag11 XSLT. This overload does not catch
                // errors, so a failure here is thrown.
                var filename = string.Concat(_results.OperationMode.GetEnumDescription(), "_", "Diag11");
                return CreateSvg(filename, "Diag11", xmlData);
            }
            else
            {
                return GetSvgImage(false, "Diag11");
            }
        }
        private string CreateExhaustGSChapter(PdfCreator creator, bool simplified)
        {
            return creator.BuildCecImagePage(GetExhaustGasSvg());
        }

        /// <summary>
        /// Each chapter builder renders its diagrams with GetSvgImage and hands the SVG paths to
        /// the matching PdfCreator page builder.
        /// </summary>
        private string CreateSerialLayoutChapter(PdfCreator creator, bool simplified)
        {
            return creator.BuildSerialLayoutPage(GetSvgImage(false, "Diag3"));
        }

        private string CreateShopTestLoadChapter(PdfCreator creator, bool simplified)
        {
            return creator.BuildShopChartPage(new string[] { GetSvgImage(false, "Diag1"), GetSvgImage(false, "Diag2") });
        }
        private string CreatePowerChapter(PdfCreator creator, bool simplified)
        {
            return creator.BuildPowerPage(new string[] { GetSvgImage(false, "Diag1"), GetSvgImage(false, "Diag2") });
        }

        private string CreateDiagram15Page(PdfCreator creator, bool simplified)
        {
            return creator.BuildShopChartPage(new string[] { GetSvgImage(false, "Diag1"), GetSvgImage(false, "Diag5") });
        }

        private string CreateDiagram16Page(PdfCreator creator, bool simplified)
        {
            return creator.BuildShopChartPage(new string[] { GetSvgImage(false, "Diag1"), GetSvgImage(false, "Diag5") });
        }
        private string CreateDiagram13Page(PdfCreator creator, bool simplified)
        {
            return creator.BuildShopChartPage(new string[] { GetSvgImage(false, "Diag1"), GetSvgImage(false, "Diag2") });
        }

        private string CreateJacketCoolingSWSystemPage(PdfCreator creator, bool simplified)
        {
            return creator.BuildJacketCoolingSWSystemPage(new string[] { GetSvgImage(false, "Diag6"), GetSvgImage(false, "Diag9") });
        }

        private string CreateFreshWaterGeneratorPage(PdfCreator creator, bool simplified)
        {
            return creator.BuildFreshWaterGeneratorPage(GetSvgImage(false, "Diag16"));
        }
        private string CreateCjesCoolingWeatherPage(PdfCreator creator, bool simplified)
        {
            return creator.BuildCjesCoolingWeatherPage(new string[] { GetSvgImage(false, "Diag16"), GetSvgImage(false, "Diag16") });
        }

        private string CreateCectCylinderLubePage(PdfCreator creator, bool simplified)
        {
            return creator.BuildCectCylinderLubePage(new string[] { GetSvgImage(false, "Diag19"), GetSvgImage(false, "Diag19") });
        }

        private string CreateMainEngineLubeOilSystemPage(PdfCreator creator, bool simplified)
        {
            return creator.BuildMainEngineLubeOilSystemPage(new string[] { GetSvgImage(false, "Diag14"), GetSvgImage(false, "Diag14") });
        }

        private string CreateFuelOilSystemTier1Page(PdfCreator creator, bool simplified)
        {
            return creator.BuildFuelOilSystemTier1Page(new string[] { GetSvgImage(false, "Diag12"), GetSvgImage(false, "Diag12") });
        }

        private string CreateFuelOilSystemTier2and3Page(PdfCreator creator, bool simplified)
        {
            return creator.BuildFFuelOilSystemTier2and3Page(new string[] { GetSvgImage(false, "Diag13"), GetSvgImage(false, "Diag13") });
        }

        private string CreateStartAirSystemPage(PdfCreator creator, bool simplified)
        {
            return creator.BuildStartAirSystemPage(new string[] { GetSvgImage(false, "Diag17"), GetSvgImage(false, "Diag17") });
        }

        /// <summary>
        /// Builds and exports the full report. The order matters: the results XML and the shop test
        /// plot data must exist before export, because the page handlers read them when PdfCreator
        /// raises its page events. TIER3 reports are exported by PdfCreator directly and do not use
        /// showPagesFlags. Other modes go through PdfExport, which receives the flags. The exported
        /// file is opened via Process.Start when the export returns a path, and filePath is
        /// returned either way.
        /// </summary>
        public string CreatePdf(string filePath, Dictionary<string, bool> showPagesFlags, bool simplified)
        {
            var templates = GetSvgTemplatesPath();
            var creator = new PdfCreator(templates);
            // The pages show the values of the results, as the XML report holds them.
            creator.ResultsXml = Serialize(_results);
            // Writes the Diag1, Diag2 and Diag5 data files, which the shop test, power and diagram
            // pages render.
            WriteShopTestPlots();

            #region Page 1

            // The handlers only capture creator and simplified. Each runs when its event is
            // raised, not when it is subscribed, and the string its builder returns is not kept.
            creator.OnBuildPage1 += (sender, e) =>
            {
                CreatePageOne(creator, simplified);
            };

            #endregion Page 1

            #region Page 2

            creator.OnBuildPage2 += (sender, e) =>
            {
                CreateSerialLayoutChapter(creator, simplified);
            };
            #endregion Page 2

            #region Page 3

            creator.OnBuildPage3 += (sender, e) =>
            {
                CreateExhaustGSChapter(creator, simplified);
            };
            #endregion Page 3

            #region Shop Test Load

            creator.OnBuildShopPage += (sender, e) =>
            {
                CreateShopTestLoadChapter(creator, simplified);
            };

            #endregion Shop Test Load

            #region Power

            creator.OnBuildPowerPage += (sender, e) =>
            {
                CreatePowerChapter(creator, simplified);
            };

            #endregion Power

            #region Diagram15

            creator.OnBuildDiagram15Page += (sender, e) =>
            {
                CreateDiagram15Page(creator, simplified);
            };

            #endregion Diagram15

            #region Diagram17

            creator.OnBuildDiagram17Page += (sender, e) =>
            {
                CreateDiagram16Page(creator, simplified);
            };

            #endregion Diagram17

            #region Diagram14 Page

            creator.OnBuildDiagram14Page += (sender, e) =>
            {
                CreateDiagram13Page(creator, simplified);
            };

            #endregion Diagram14 Page

            #region Jacket Cooling SW Page

            creator.OnBuildJacketCoolingSWSystemPage += (sender, e) =>
            {
                CreateJacketCoolingSWSystemPage(creator, simplified);
            };

            #endregion Jacket Cooling SW Page

            #region Cooling Jacket & Shae Air Cooler Page

            creator.OnBuildCjesCoolingWeatherPage += (sender, e) =>
            {
                CreateCjesCoolingWeatherPage(creator, simplified);
            };

            #endregion Cooling Jacket & Shae Air Cooler Page

            #region Fuel Oil System Tier1 Page

            creator.OnBuildFuelOilSystemTier1Page += (sender, e) =>
            {
                CreateFuelOilSystemTier1Page(creator, simplified);
            };

            #endregion Fuel Oil System Tier1 Page

            #region Fuel Oil System Tier 2 and Tier 3 Page

            creator.OnBuildFuelOilSystemTier2and3Page += (sender, e) =>
            {
                CreateFuelOilSystemTier2and3Page(creator, simplified);
            };

            #endregion Fuel Oil System Tier 2 and Tier 3 Page

            #region Main Engine Lube Oil system

            creator.OnBuildMainEngineLubeOilSystemPage += (sender, e) =>
            {
                CreateMainEngineLubeOilSystemPage(creator, simplified);
            };

            #endregion Main Engine Lube Oil system

            #region SERIAL LAYOUT OF CYLINDER LUBRICATION SYSTEM page

            creator.OnBuildCectCylinderLubePage += (sender, e) =>
            {
                CreateCectCylinderLubePage(creator, simplified);
            };

            #endregion SERIAL LAYOUT OF CYLINDER LUBRICATION SYSTEM page

            #region Fresh WaterGenrator Page

            creator.OnBuildFreshWaterGeneratorPage += (sender, e) =>
            {
                CreateFreshWaterGeneratorPage(creator, simplified);
            };

            #endregion Fresh WaterGenrator Page

            #region Start Air System Page

            creator.OnBuildStartAirSystemPage += (sender, e) =>
            {
                CreateStartAirSystemPage(creator, simplified);
            };

            #endregion Start Air System Page

            string export = null;

            // The export path is chosen by the operation mode of _results alone.
            if (_results.OperationMode == OperationMode.TIER3)
            {
                export = creator.Export(filePath);
            }
            else
            {
                var exporter = new PdfExport(creator);
                export = exporter.Export(filePath, showPagesFlags: showPagesFlags);
            }

            if (export != null)
            {
                Process.Start(export);
            }

            return filePath;
        }

        /// <summary>
        /// The data of the shop test diagrams (Diag1 power, Diag2 fuel consumption, Diag5 exhaust
        /// gas temperature after the turbine, over the load) from the display data of the first
        /// mode: its load points in the condition of its axes as a line, and the axes' ranges as
        /// the numbers at the ends of the Y axis.
        /// </summary>
        private void WriteShopTestPlots()
        {
            Graphs4EngineMode graphs = _results.DisplayData?.Graphs?.Graphs4EngineMode?.FirstOrDefault();
            // With no display graphs or no age condition nothing is written, and the diagrams use
            // whatever data files are already on disk.
            if (graphs?.Graphs4AgeCondition == null)
                return;
            // Only the axes of the first age condition are used, and axes[0] also names the
            // condition whose loads are drawn.
            List<Axis> axes = graphs.Graphs4AgeCondition[0].Axis;
            // The condition is matched by its description text; First throws when the mode has no
            // condition with that description.
            ConditionResult conditionResult = _results.GetModeResult(graphs.ModeName, graphs.ModeBase).ConditionResults.First(item => item.ConditionType.GetDescription() == axes[0].Condition);
            // Hidden loads are left out, and sorting by load keeps the polyline running left to
            // right.
            List<LoadResult> loads = conditionResult.LoadResults.Where(item => item.Visible).OrderBy(item => item.Load).ToList();
            foreach (var (diagram, name, unit) in new[] { ("Diag1", "Power", "kW"), ("Diag2", "BsfcTot", "g/kWh"), ("Diag5", "Teat", "K") })
            {
                // Each diagram needs an axis with its performance name; First throws when the axis
                // list lacks one.
                Axis axis = axes.First(item => item.PerformanceName == name);
                // Maps a value onto the plot's Y range, from 85 at axis.Min up to 15 at axis.Max.
                // Example: Min 0, Max 20000 and value 10000 give 85 - 0.5 * 70 = 50.
                Func<double, string> y = value => (85 - (value - axis.Min) / (axis.Max - axis.Min) * 70).ToString("0.##", CultureInfo.InvariantCulture);
                Func<double, double, string, XElement> text = (x, yPosition, value) => new XElement("text", new XAttribute("x", x), new XAttribute("y", yPosition), new XAttribute("text-anchor", "end"), value);
                // The plot spans x 20 to 150 for loads of 0 to 100 % (x = 20 + 1.3 * load, so 50 %
                // sits at 85) and y 85 to 15. The two lines are the axes, labelled 0 and 100 below
                // and with the axis range at the left. The file goes under the plots root of the
                // template folder, where SvgCreator looks up template data for these diagram
                // names.
                new XElement("data",
                    new XElement("line", new XAttribute("x1", 20), new XAttribute("y1", 85), new XAttribute("x2", 150), new XAttribute("y2", 85), new XAttribute("stroke", "#000"), new XAttribute("stroke-width", 0.4)),
                    new XElement("line", new XAttribute("x1", 20), new XAttribute("y1", 85), new XAttribute("x2", 20), new XAttribute("y2", 15), new XAttribute("stroke", "#000"), new XAttribute("stroke-width", 0.4)),
                    new XElement("polyline", new XAttribute("fill", "none"), new XAttribute("stroke", "#036"), new XAttribute("stroke-width", 0.6),
                        new XAttribute("points", string.Join(" ", loads.Select(load => (20 + load.Load * 1.3).ToString(CultureInfo.InvariantCulture) + "," + y(load.GetValueInUnitByName(name)))))),
                    text(20, 89, "0"), text(150, 89, "100"), text(18, 86, axis.Min.ToString("0.#", CultureInfo.InvariantCulture)), text(18, 16, axis.Max.ToString("0.#", CultureInfo.InvariantCulture)),
                    new XElement("text", new XAttribute("x", 85), new XAttribute("y", 94), new XAttribute("text-anchor", "middle"), "Engine load [%]"),
                    new XElement("text", new XAttribute("x", 22), new XAttribute("y", 13), name + " [" + unit + "]"))
                    .Save(GetSvgTemplatesPath() + Settings.Current.Path_Output_Report_Plots_Root + diagram + XMLConstants.XML_EXTENTION);
            }
        }

        public void SetResults(Results res)
        {
            // Stores the results for all exports.
            _results = res;
            // The diagrams read the results of the session.
            SessionManager.Instance.RuntimeSettings.Results = res;
        }

        /// <summary>
        /// Builds a complete sample Results from a generated engine revision, without loading any
        /// file.
        /// </summary>
        public Results GetTestResults()
        {
            var revision = new MainEngineStringRevision_1_3_1();
            revision.CreateEngine();

            ModeResult modeResult = revision.Results.ModeResults.First(s => s.OperationMode == OperationMode.TIER2.GetEnumDescription());

            // Only the first TIER2 condition is given the revision as its calculation object.
            modeResult.ConditionResults.First().ObjectReference = revision as ICalculationObjectProvider;

            var allIncludedComponents = new List<IComponent>();
            allIncludedComponents.AddRange(revision.AllIncludedParts);

            // Manufacturer IDs come from the revision's unique information. The update list puts
            // that information before the entries the results already hold.
            revision.Results.UniqueManufacturersIDs = revision.UniqueManufacturerInformation
                .Select(s => s.ManufacturerProductNameID).ToList();

            revision.Results.ManufacturerUpdateInformationList = revision.UniqueManufacturerInformation
                .Concat(revision.Results.ManufacturerUpdateInformationList).ToList();

            revision.AllIncludedParts = allIncludedComponents.ToArray();

            // Part IDs are deduplicated, so a part included twice is listed once.
            revision.Results.AllIncludedPartsIDs = allIncludedComponents.Select(i => i.ID).Distinct().ToList();

            ModeResult modeTier2Result = revision.Results.ModeResults.First(s => s.OperationMode == OperationMode.TIER2.GetEnumDescription());
            // Each TIER2 condition and its engine state are stamped with the project's revision
            // number, and each engine state with the engine model.
            foreach (var cr in modeTier2Result.ConditionResults)
            {
                cr.Condition.Revision = revision.Results.ProjectPreferencesRuntimeModel.RevisionNo;
                cr.EngineState.Revision = revision.Results.ProjectPreferencesRuntimeModel.RevisionNo;
                cr.EngineState.Model = revision.Results.ProjectPreferencesRuntimeModel.EngineState.Model;
            }
            return revision.Results;
        }

        /// <summary>
        /// Reads a Results object in the form CreateXml writes it. The file is closed when reading
        /// ends, also on failure.
        /// </summary>
        public Results Deserialize(string filePath)
        {
            using (var stream = File.OpenRead(filePath))
            {
                return Read(stream);
            }
        }

        /// <summary>
        /// Saves the builder's XML as Report.XML in the session's PDF folder.
        /// </summary>
        public void SaveXml2Disk()
        {
            _builder.SaveXml2Disk(Path.Combine(SessionManager.Instance.BasePdfFolder, "Report.XML"));
        }

        public void UpdateProjectPreferences(string projectName, string plant, string owner)
        {
        }

        #endregion Private PDF helpers

        #region Private XLSX helpers

        /// <summary>
        /// Each sheet controller is filled only when InitializeSheet accepts the results, and it is
        /// added to the package in either case.
        /// </summary>
        private ExcelPackageCreator CreatePerformanceSheetController(ExcelPackageCreator package)
        {
            PerformanceSheetController psc = new PerformanceSheetController();

            if (psc.InitializeSheet(_results))
            {
                psc.AddPersonalInfo(_results);
                psc.FillWorksheetInternal(_results);
                psc.DoFormatting();
            }
            package.AddSheet(psc);
            return package;
        }

        private ExcelPackageCreator CreateDimensionSheetController(ExcelPackageCreator package)
        {
            DimensionSheetController psc = new DimensionSheetController();

            if (psc.InitializeSheet(_results))
            {
                psc.FillWorksheetInternal(_results);
                psc.DoFormatting();
            }
            package.AddSheet(psc);
            return package;
        }

        private ExcelPackageCreator CreatePumpsSheetController(ExcelPackageCreator package)
        {
            PumpsSheetController psc = new PumpsSheetController();

            if (psc.InitializeSheet(_results))
            {
                psc.FillWorksheetInternal(_results);
                psc.DoFormatting();
            }
            package.AddSheet(psc);
            return package;
        }

        /// <summary>
        /// This is the same folder SvgCreator gets as its base path, so the XSLT files, the plot
        /// data and the rendered SVG files all live under it.
        /// </summary>
        public string GetSvgTemplatesPath()
        {
            return GTFolder.BASE_FOLDER + Settings.Current.Path_Report_Templates;
        }

        #endregion Private XLSX helpers

        #region Public XLSX helpers

        /// <summary>
        /// Sheets are added in the order performance, dimensions, pumps. The saved file is opened
        /// via Process.Start unless openFileAfterExport is false.
        /// </summary>
        public void CreateXlsx(string filePath, bool openFileAfterExport = true)
        {
            var package = new ExcelPackageCreator();
            CreatePerformanceSheetController(package);
            CreateDimensionSheetController(package);
            CreatePumpsSheetController(package);
            package.SaveAs(filePath);

            if (openFileAfterExport)
                Process.Start(filePath);
        }

        #endregion Public XLSX helpers

        #region Public xml helpers

        /// <summary>
        /// Serializes the results twice: once into memory for the XML builder, whose copy
        /// SaveXml2Disk later writes, and once to filePath.
        /// </summary>
        public void CreateXml(string filePath)
        {
            _builder = new ReportXmlBuilder(Serialize(_results));
            Serialize(_results, filePath);
        }

        #endregion Public xml helpers

        #region Static helpers

        /// <summary>
        /// Rewinds the stream so that readers start at its beginning; the caller owns the stream
        /// and disposes it.
        /// </summary>
        public static Stream Serialize<T>(T resultObject)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
            MemoryStream resultStream = new MemoryStream();
            xmlSerializer.Serialize(resultStream, resultObject);
            resultStream.Position = 0;
            return resultStream;
        }

        /// <summary>
        /// File.Create overwrites any existing file at filePath.
        /// </summary>
        private void Serialize<T>(T resultObject, string filePath)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
            using (var fileStream = File.Create(filePath))
            {
                xmlSerializer.Serialize(fileStream, resultObject);
            }
        }

        /// <summary>
        /// XmlSerializer throws InvalidOperationException when the XML does not match Results.
        /// </summary>
        private Results Read(Stream stream)
        {
            XmlSerializer xs = new XmlSerializer(typeof(Results));
            return (Results)xs.Deserialize(stream);
        }

        /// <summary>
        /// Renders inline XML data. Unlike the template overloads, this one throws its failures
        /// instead of adding them to Errors.
        /// </summary>
        private string CreateSvg(string fileName, string xsltFileName, string xml)
        {
            var svgCreator = new SvgCreator(new XslTransformer(), GTFolder.BASE_FOLDER + Settings.Current.Path_Report_Templates, Errors);
            return svgCreator.Xslt4Diagram(fileName, xsltFileName, xml);
        }

        #endregion Static helpers
    }
}
