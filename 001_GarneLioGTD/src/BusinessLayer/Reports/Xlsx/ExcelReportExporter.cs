using System.IO;
using XLWorkbook = SpreadsheetLight.SLDocument;
using XLColor = System.Drawing.Color;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using System.Linq;
using GarneLio.GTD.BusinessLayer.Common.Definitions;
using GarneLio.GTD.BusinessLayer.Common.DataModels;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;

namespace GarneLio.GTD.BusinessLayer.Reports.Xlsx
{
    public class ExcelReportExporter
    {
        /// <summary>
        /// Loads the template bytes into SpreadsheetLight and returns the saved workbook as a new
        /// byte array.
        /// </summary>
        public static byte[] GetExcelFile(byte[] templateFile, Results results)
        {
            var workbook = new XLWorkbook(new MemoryStream(templateFile));

            var resultstream = new MemoryStream();
            workbook.SaveAs(resultstream);
            return resultstream.ToArray();
        }
    }
}
