using System.IO;
using XLWorkbook = SpreadsheetLight.SLDocument;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;

namespace GarneLio.GTD.BusinessLayer.Reports.Xlsx
{
    public class ExcelReportExporter
    {
        /// <summary>
        /// The workbook template in the report template folder.
        /// </summary>
        public const string TemplateFile = "Report.xlsx";

        /// <summary>
        /// Loads the template bytes into SpreadsheetLight, fills its overview, summary and waste
        /// heat recovery sheets from the results and returns the saved workbook as a new byte array.
        /// </summary>
        public static byte[] GetExcelFile(byte[] templateFile, Results results)
        {
            var workbook = new XLWorkbook(new MemoryStream(templateFile));
            new OverviewSheetController(workbook).FillWorksheetInternal(results);
            new SummarySheetController(workbook).FillWorksheetInternal(results);
            new WhrSheetController(workbook).FillWorkSheetInternalRevised(results);

            var resultstream = new MemoryStream();
            workbook.SaveAs(resultstream);
            return resultstream.ToArray();
        }
    }
}
