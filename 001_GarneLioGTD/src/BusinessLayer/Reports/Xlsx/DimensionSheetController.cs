/*
 * Fills the dimensions sheet of the XLSX report with the engine's main dimensions and masses,
 * taken from the results.
 */
using SpreadsheetLight;
using GarneLio.GTD.BusinessLayer.Common.DataModels;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.Common.Tools;
using GarneLio.GTD.Setting;
using GarneLio.GTD.Tools;
using ConditionResult = GarneLio.GTD.BusinessLayer.Common.ResultModels.Condition;
using ModeResult = GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels.ModeResult;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using Results = GarneLio.GTD.BusinessLayer.Common.ResultModels.Results;

namespace GarneLio.GTD.BusinessLayer.Reports.Xlsx
{
    public class DimensionSheetController : ExcelSheetController
    {
        /// <summary>
        /// Writes the engine's main dimensions and masses, one per row from row 1: text, value
        /// and unit. Figures the results do not hold are left out.
        /// </summary>
        public bool FillWorksheetInternal(Results results)
        {
            // The row counter moves only when a value is written, so missing figures leave no
            // gaps. For example, if Stroke is null, MepAtHundred goes to row 2, right after Bore
            // in row 1.
            int row = 0;
            // Null-conditional access makes a missing GeneralInformation or InstallationData
            // section yield nulls instead of throwing.
            foreach (var value in new ValueWithUnitWithText[]
            {
                results.GeneralInformation?.Bore, results.GeneralInformation?.Stroke,
                results.GeneralInformation?.MepAtHundred, results.GeneralInformation?.PistonSpeed,
                results.InstallationData?.NetEngineMass, results.InstallationData?.WaterOilWeight,
                results.InstallationData?.MinimumCraneCapacity
            })
            {
                if (value != null)
                    InsertRow(value.TextDescription, value, ++row);
            }
            // Returns true in every case, including when nothing was written.
            return true;
        }
    }
}
