using SpreadsheetLight;
using GarneLio.GTD.BusinessLayer.Common.DataModels;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.Interfaces;
using GarneLio.GTD.BusinessLayer.Data.Local;
using GarneLio.GTD.Common.Tools;
using GarneLio.GTD.Setting;
using GarneLio.GTD.Tools;
using ConditionResult = GarneLio.GTD.BusinessLayer.Common.ResultModels.Condition;
using ModeResult = GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels.ModeResult;
using Results = GarneLio.GTD.BusinessLayer.Common.ResultModels.Results;

namespace GarneLio.GTD.BusinessLayer.Reports.Xlsx
{
    /// <summary>
    /// Performance sheet of the Excel report, the only one that also gets personal info.
    /// </summary>
    public class PerformanceSheetController : ExcelSheetController
    {
        /// <summary>
        /// Writes nothing and always returns true; the results argument is not read.
        /// </summary>
        public bool FillWorksheetInternal(Results results)
        {
            return true;
        }
    }
}
