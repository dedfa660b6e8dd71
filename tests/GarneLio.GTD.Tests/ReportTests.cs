/*
 * Computes one engine's results and checks that each report writer carries them: the PDF, an XML
 * round trip, an XLSX workbook, a workbook filled from the Excel template, and the ESPM text file.
 * Compute loads the shipped engine data into the shared RepositoryPool and adjusts a selection
 * borrowed from ComputationTests. The main test points the global export folder at a fresh
 * temporary folder before any report is written. PdfText inflates the PDF's compressed streams so
 * the test can search them for text-showing operators. A second test expects a
 * FileNotFoundException for a diagram that has no template.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.Computation;
using GarneLio.GTD.BusinessLayer.Reports;
using GarneLio.GTD.BusinessLayer.Reports.Xlsx;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.DataAccessLayer;
using GarneLio.GTD.GTPaths;
using SpreadsheetLight;
using Xunit;

namespace GarneLio.GTD.Tests
{
    // ClosedXML does not load workbooks safely on parallel threads under Mono: the workbook tests run one by one.
    [Collection("Workbooks")]
    public class ReportTests
    {
        /// <summary>
        /// A new GUID per test run keeps the folder apart from earlier runs; both tests share this
        /// one static path.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "gtd_reports_" + Guid.NewGuid().ToString("N"));

        /// <summary>Results computed for the 6 cylinder engine 10 of the shipped data at 50, 75 and 100 % load,
        /// built by a yard, with its service point at 90 % and the oil at 45 degC before the engine.</summary>
        private static Results Compute()
        {
            var pool = RepositoryPool.Instance;
            pool.LoadEngineDesignData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFiles"));
            var selection = ComputationTests.Selection(pool);
            // Drops the condition at index 1 of the borrowed selection, and sets the part load at
            // index 1 to 75.
            selection.Conditions.RemoveAt(1);
            selection.PartLoadCurve[1] = 75;
            selection.Yard = "Harbour Yard 7";
            selection.CsrValue = 90;
            selection.LubricatingOilSystem.OilTemperatureBeforeEngine = 45;
            return new ComputationManager().Compute(selection, pool);
        }

        /// <summary>The job, less the viewer it opens the file with, which this machine lacks.</summary>
        private static void WithoutViewer(Action job)
        {
            // Only a Win32Exception, as raised when a process cannot be started, is swallowed; any
            // other exception still fails the test.
            try { job(); } catch (Win32Exception) { }
        }

        /// <summary>The text of the PDF's content streams, inflated (after the 2 byte zlib header).</summary>
        private static string PdfText(string path)
        {
            var pdf = File.ReadAllBytes(path);
            // Code page 28591 (ISO-8859-1) maps each byte to exactly one char, so regex match
            // indices equal byte offsets into pdf.
            var latin1 = Encoding.GetEncoding(28591);
            var text = new StringBuilder();
            // Only matches streams whose dictionary ends exactly with /Length
            // n/Filter/FlateDecode>>; other layouts are not searched.
            foreach (Match stream in Regex.Matches(latin1.GetString(pdf), @"/Length (\d+)/Filter/FlateDecode>>\s*stream\r?\n"))
            {
                // For a match ending at offset 1000 with /Length 500, this reads bytes 1002 to
                // 1499; DeflateStream stops at the final deflate block, so the zlib trailer is not
                // decoded.
                var data = new MemoryStream(pdf, stream.Index + stream.Length + 2, int.Parse(stream.Groups[1].Value) - 2);
                using (var reader = new StreamReader(new DeflateStream(data, CompressionMode.Decompress), latin1))
                    text.Append(reader.ReadToEnd());
            }
            return text.ToString();
        }

        [Fact]
        public void ReportsAreWrittenFromComputedResults()
        {
            Directory.CreateDirectory(Folder);
            // EXPORT_DIR is a static global, so it is set with a trailing separator before the
            // results are computed or any report is written.
            GTFolder.EXPORT_DIR = Folder + Path.DirectorySeparatorChar;
            var results = Compute();
            var creator = new ReportCreator();
            creator.SetResults(results);

            var pdf = Path.Combine(Folder, "Report.pdf");
            WithoutViewer(() => creator.CreatePdf(pdf, new Dictionary<string, bool>(), false));
            Assert.Empty(creator.Errors);
            var pdfText = PdfText(pdf);
            Assert.Contains("(Engine data) Tj", pdfText);
            Assert.Contains(results.InputSelection.EngineName, pdfText);
            Assert.Contains(results.GeneralInformation.MepAtHundred.ToString(), pdfText);
            // The load points' figures, the yard, the service point (90 % of 9900 kW) and the fuel tolerance.
            var load100 = results.GetModeResult(EngineMode.Diesel, EngineMode.Diesel).ConditionResults[0].LoadResults.Single(load => load.Load == 100);
            // Tj is the PDF operator that shows a string, so each value must appear as one text
            // run in its default ToString form.
            Assert.Contains("(" + load100.Power + ") Tj", pdfText);
            Assert.Contains("(" + load100.BsfcTot + ") Tj", pdfText);
            Assert.Contains("(Harbour Yard 7) Tj", pdfText);
            Assert.Contains("(8910 kw) Tj", pdfText);
            Assert.Contains("(+5.0 %) Tj", pdfText);
            // The shop test diagrams number their axes by the display data: power up to 9900 kW.
            Assert.Contains("(9900) Tj", pdfText);

            var xml = Path.Combine(Folder, "Report.xml");
            creator.CreateXml(xml);
            var read = creator.Deserialize(xml);
            Assert.Equal(results.GeneralInformation.Bore.Value, read.GeneralInformation.Bore.Value, 9);
            // The last performance entry of the first mode and age condition is compared with the
            // 100 % load point.
            var readLoad100 = read.ThermoDynamicResults.RealEpd[0].PerfData4EngineMode[0].PerfData4AgeCondition[0].PerformanceData.Last();
            Assert.Equal(load100.Power.Value, readLoad100.Power.Value, 6);
            Assert.Equal(load100.BsfcTot.Value, readLoad100.Bsfc.Value, 15);

            var xlsx = Path.Combine(Folder, "Report.xlsx");
            creator.CreateXlsx(xlsx, false);
            using (var stream = File.OpenRead(xlsx))
            {
                var workbook = new SLDocument(stream);
                Assert.True(workbook.SelectWorksheet("Performance"));
                // SpreadsheetLight addresses cells by 1-based row and column, so (6, 4) is D6, the
                // first load point's power in its display unit.
                Assert.Equal(results.ModeResults[0].ConditionResults[0].LoadResults[0].Power.ValueInUnit, workbook.GetCellValueAsDouble(6, 4), 6);
            }

            var template = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReportTemplates", ExcelReportExporter.TemplateFile));
            var filled = new SLDocument(new MemoryStream(ExcelReportExporter.GetExcelFile(template, results)));
            var first = results.ModeResults[0].ConditionResults[0].LoadResults[0];
            Assert.True(filled.SelectWorksheet("Overview"));
            // The template rounds power to whole numbers and BMEP to two decimals, so the expected
            // values are rounded the same way.
            Assert.Equal(Math.Round(first.Power.ValueInUnit), filled.GetCellValueAsDouble(7, 3));
            Assert.Equal(Math.Round(first.Bmep.ValueInUnit, 2), filled.GetCellValueAsDouble(7, 4));
            Assert.True(filled.SelectWorksheet("Summary"));
            Assert.Equal(first.Speed.ValueInUnit, filled.GetCellValueAsDouble(11, 3), 9);
            // Row 22 holds the seven TSFOC tolerance figures from column L, then their seven texts.
            Assert.DoesNotContain("Minus", filled.GetCellValueAsString(22, 18));
            Assert.StartsWith("Minus", filled.GetCellValueAsString(22, 25));

            var txt = Path.Combine(Folder, "Espm.txt");
            // Writes the ESPM text for a list of one result, for the project guide mode at normal
            // ambient condition.
            TxtCreator.WriteEspmInTxt(new List<Results> { results }, EngineMode.ProjectGuideMethod, ConditionType.NormalAmbientCondition, txt);
            var lines = File.ReadAllLines(txt);
            var load75 = results.ModeResults[0].ConditionResults[0].LoadResults[1];
            Assert.Contains(" Load 75 %", lines);
            // The power row separates its values by tabs, with the 75 % value in its display
            // format.
            Assert.Contains(lines, line => line.StartsWith("Power") && line.Contains("\t" + load75.Power.DisplayValue + "\t"));
            Assert.Equal("Espm Factory Settings", lines.Last());
            // The factory settings section ends its lines with the service power, the oil
            // temperature and the tolerances.
            Assert.Contains(lines, line => line.StartsWith("Power ") && line.EndsWith(" 8910kW"));
            Assert.Contains(lines, line => line.StartsWith("Lube Oil Temperature ") && line.EndsWith(" 45.0°C"));
            Assert.Contains(lines, line => line.StartsWith("Tolerances ") && line.EndsWith(" Power 0.0%, SFOC 5.0%"));
        }

        [Fact]
        public void MissingDiagramTemplateIsReported()
        {
            var creator = new ReportCreator(Folder);
            // Asking for a diagram name that has no template throws FileNotFoundException rather
            // than producing an empty SVG.
            Assert.Throws<FileNotFoundException>(() => creator.CreateSvg("Diag99"));
        }
    }
}
