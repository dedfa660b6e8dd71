using SpreadsheetLight;
using GarneLio.GTD.BusinessLayer.Common.DataModels;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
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
    /// Dimension sheet of the Excel report, filled from the results.
    /// </summary>
    public class DimensionSheetController : ExcelSheetController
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
