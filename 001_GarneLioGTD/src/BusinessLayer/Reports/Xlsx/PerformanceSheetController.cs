/*
 * Fills the performance sheet of the XLSX report. Project, plant and owner go at the top, followed
 * by a table with one row for each visible load of each mode and condition, titled in row 5.
 */
using System.Linq;
using SpreadsheetLight;
using GarneLio.GTD.BusinessLayer.Common.DataModels;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.Interfaces;
using GarneLio.GTD.Common.Tools;
using GarneLio.GTD.Setting;
using GarneLio.GTD.Tools;
using ConditionResult = GarneLio.GTD.BusinessLayer.Common.ResultModels.Condition;
using ModeResult = GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels.ModeResult;
using Results = GarneLio.GTD.BusinessLayer.Common.ResultModels.Results;

namespace GarneLio.GTD.BusinessLayer.Reports.Xlsx
{
    public class PerformanceSheetController : ExcelSheetController
    {
        /// <summary>
        /// The row of the column titles; the loads follow below it.
        /// </summary>
        public const int HeaderRow = 5;

        /// <summary>
        /// The order fixes the columns, from Power in column 4 through Teat in column 10.
        /// </summary>
        private static readonly string[] Columns = { "Power", "Speed", "Bmep", "BsfcTot", "Pscav", "Tebt", "Teat" };

        /// <summary>
        /// Writes project, plant and owner into rows 1 to 3.
        /// </summary>
        public void AddPersonalInfo(Results results)
        {
            // Labels go in column 1 and values in column 2; a missing InputSelection writes empty
            // values.
            InsertText("Project", 1, 1);
            InsertText(results.InputSelection?.Project ?? string.Empty, 1, 2);
            InsertText("Plant", 2, 1);
            InsertText(results.InputSelection?.Plant ?? string.Empty, 2, 2);
            InsertText("Owner", 3, 1);
            InsertText(results.InputSelection?.Owner ?? string.Empty, 3, 2);
        }

        /// <summary>
        /// Writes one row per visible load of every mode and condition: mode, condition, load and
        /// the figures of Columns in their units, titled in HeaderRow.
        /// </summary>
        public bool FillWorksheetInternal(Results results)
        {
            InsertText("Mode", HeaderRow, 1);
            InsertText("Condition", HeaderRow, 2);
            InsertText("Load [%]", HeaderRow, 3);
            // The row starts at HeaderRow and is incremented before each write, so the first load
            // lands in row 6. Rows keep counting across modes and conditions.
            int row = HeaderRow;
            foreach (ModeResult mode in results.ModeResults)
            {
                foreach (var condition in mode.ConditionResults)
                {
                    foreach (LoadResult load in condition.LoadResults.Where(l => l.Visible))
                    {
                        row++;
                        InsertText(mode.ModeName.ToString(), row, 1);
                        InsertText(condition.ConditionType.ToString(), row, 2);
                        InsertNumber(load.Load, row, 3);
                        for (int i = 0; i < Columns.Length; i++)
                        {
                            var value = load.GetValueWithUnitByName(Columns[i]);
                            // A figure the load lacks leaves its cell empty and does not stop the
                            // other columns.
                            if (value == null)
                                continue;
                            // The title is rewritten for every row, so the unit shown is that of
                            // the last load holding the figure. A column that no load holds gets
                            // no title.
                            InsertText($"{Columns[i]} [{value.SelectedUnit}]", HeaderRow, 4 + i);
                            InsertNumber(value, row, 4 + i);
                        }
                    }
                }
            }
            return true;
        }
    }
}
