using SpreadsheetLight;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.Setting;
using GarneLio.GTD.Tools;

namespace GarneLio.GTD.BusinessLayer.Reports.Xlsx
{
    /// <summary>
    /// Common base for the performance, dimension and pumps sheets.
    /// </summary>
    public class ExcelSheetController : BaseSheetController
    {
        /// <summary>
        /// Always returns true, so ReportCreator always fills and formats every sheet.
        /// </summary>
        public bool InitializeSheet(Results results)
        {
            return true;
        }
    }
}
