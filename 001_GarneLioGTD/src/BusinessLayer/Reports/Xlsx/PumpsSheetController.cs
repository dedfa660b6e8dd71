/*
 * Fills the pumps sheet of the XLSX report with the sea water, jacket water and lubricating oil
 * cooler pumps of the cooling system.
 */
using System.Collections.Generic;
using SpreadsheetLight;
using GarneLio.GTD.BusinessLayer.Common.DataModels;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.Common.Tools;
using GarneLio.GTD.Setting;
using GarneLio.GTD.Tools;
using ConditionResult = GarneLio.GTD.BusinessLayer.Common.ResultModels.Condition;
using ModeResult = GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels.ModeResult;
using GarneLio.GTD.Common.DataObjects;
using Results = GarneLio.GTD.BusinessLayer.Common.ResultModels.Results;

namespace GarneLio.GTD.BusinessLayer.Reports.Xlsx
{
    public class PumpsSheetController : ExcelSheetController
    {
        /// <summary>
        /// Writes each pump of the cooling system in a row from row 2 under the titles in row 1:
        /// name, then capacity, delivery head and power with their units.
        /// </summary>
        public bool FillWorksheetInternal(Results results)
        {
            InsertText("Pump", 1, 1);
            InsertText("Capacity", 1, 2);
            InsertText("Delivery head", 1, 4);
            InsertText("Power", 1, 6);
            int row = 1;
            // A pump whose list is null, or a missing CoolingSystem, is skipped without a blank
            // row, because the row only advances for pumps that are written.
            foreach (var pump in new Dictionary<string, List<ValueWithUnit>>
            {
                { "Sea water pump", results.CoolingSystem?.SeaWaterPump },
                { "Jacket water pump", results.CoolingSystem?.EnginePump },
                { "Lubricating oil cooler pump", results.CoolingSystem?.LocPump }
            })
            {
                if (pump.Value == null)
                    continue;
                InsertText(pump.Key, ++row, 1);
                // Values are placed by position: entry i goes to column 2 + 2i, with its unit in
                // the next column. The list must therefore be ordered capacity, delivery head,
                // power to match the titles; entry 1, for example, lands in column 4.
                for (int i = 0; i < pump.Value.Count; i++)
                {
                    InsertNumber(pump.Value[i], row, 2 + 2 * i);
                    InsertText(pump.Value[i].SelectedUnit, row, 3 + 2 * i);
                }
            }
            return true;
        }
    }
}
