/*
 * Writes the overview sheet of the Excel report from the calculation results.
 * FillWorksheetInternal puts the project into the first cell. It then walks the modes, their
 * conditions and their loads in order, giving each visible load one row: the load's own values,
 * the ambient values of its condition and the SFOC figures, each passed through conversionService.
 * Any exception inside the try block is printed and turns into false, and rows written by then
 * stay filled.
 */
using System;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.Definitions;
using SpreadsheetLight;
using Table_OperationalLimits = GarneLio.GTD.BusinessLayer.Common.Definitions.Definitions.ResultTable.OperationalLimitsColumns;

namespace GarneLio.GTD.BusinessLayer.Reports.Xlsx
{
    /// <summary>
    /// Fills the overview sheet: the project name goes into row 1, and the visible loads are
    /// written from row 7 onward, one a row.
    /// </summary>
    public class OverviewSheetController : ExcelSheetController
    {
        /// <summary>
        /// ws and conversionService, used below, belong to the base class. The document is the
        /// workbook that ExcelReportExporter fills sheet by sheet.
        /// </summary>
        public OverviewSheetController(SLDocument document) : base(document)
        {
        }

        public bool FillWorksheetInternal(Results results)
        {
            // Outside the try block, so an exception from the header and footer reaches the caller
            // instead of becoming false.
            FillHeaderFooter(results, false);

            //variables
            int rowOffset = 0;
            // Zero until the first visible load has been written.
            int currentRowOffset = 0;
            int mcrCounter = 0;

            //first row
            //0 10-CONDITION_ID	1 20-PROJECT_NAME 2 30-POSITION 3 40-ENGINE_TYPE 4 50-CYLINDER_COUNT 5 60-NUMBER_OF_VESSELS
            int row = 1;
            // Reused for the text of column 21 further down.
            string cellValue = "";

            try
            {
                row += rowOffset + currentRowOffset;
                // Concatenating with an empty string turns a null project, or a null
                // InputSelection, into an empty cell instead of an exception.
                cellValue = "" + results.InputSelection?.Project;
                ws.GetCell(row, 1).Value = cellValue;

                //second row
                row = 7;
                // Goes through every mode, then its conditions, then their loads; only visible
                // loads are written.
                foreach (var mode in results.ModeResults)
                {
                    // A null ConditionResults or LoadResults throws here and ends the method with
                    // false.
                    foreach (var condition in mode.ConditionResults)
                    {
                        foreach (var load in condition.LoadResults)
                        {
                            //# 70-PERCENT_MCR	80-NE	90-BMEP	100-IMEP	110-SCAVENGE_AIR_PRESSURE	120-SPEED	130-NPOWER	140-BLOWER_INLET_TEMP
                            if (load.Visible)
                            {
                                // Adds nothing for the first visible load, so it lands on row 7
                                // itself, and one row for each later load. Three visible loads
                                // fill rows 7, 8 and 9, and hidden loads take no row.
                                row += currentRowOffset;

                                // The load percentage goes in as it is, while the following
                                // columns are converted by conversionService.
                                ws.GetCell(row, Table_OperationalLimits.IndexGuarantyMcrPercent)
                                    .SetValueSafe(load.Load);
                                ws.GetCell(row, Table_OperationalLimits.IndexGuarantyMcrkW).SetValueSafe(
                                    conversionService.ConvertDouble(OV.LoadNormalPower, load.Power?.ValueInUnit));
                                ws.GetCell(row, Table_OperationalLimits.IndexGuarantyMcrBar).SetValueSafe(
                                    conversionService.ConvertDouble(OV.LoadMeanEffPressure,
                                        load.Bmep?.ValueInUnit));
                                // Scavenge pressure is converted to bar before the display
                                // conversion.
                                ws.GetCell(row, Table_OperationalLimits.IndexScavengingAirPressureBar).SetValueSafe(
                                    conversionService.ConvertDouble(OV.LoadScavengingAirReceiverPressure,
                                        load.Pscav?.ConvertToUnit(GarneLio.GTD.Common.Units.UnitsOfMeasure.Bar)));
                                ws.GetCell(row, Table_OperationalLimits.IndexEngineRpm).SetValueSafe(
                                    conversionService.ConvertDouble(OV.LoadSpeed, load.Speed?.ValueInUnit));

                                // Columns 11 to 15 come from the condition, so every visible load
                                // of a condition repeats them. Cwot, Tabb, Rh and Bp are read
                                // without null checks, so a missing one throws and the method
                                // returns false.
                                ws.Cell(row, 11)
                                    .SetValueSafe(conversionService.ConvertDouble(OV.CoolantSeawaterInletTemperature,
                                        condition.Condition.Cwot.ValueInUnit));
                                ws.Cell(row, 12)
                                    .SetValueSafe(conversionService.ConvertBool(OV.BlowerInletEvaporativeCooling,
                                        (bool?)null));
                                ws.Cell(row, 13)
                                    .SetValueSafe(conversionService.ConvertDouble(OV.BlowerInletTemperature,
                                        condition.Condition.Tabb.ValueInUnit));
                                ws.Cell(row, 14)
                                    .SetValueSafe(conversionService.ConvertDouble(
                                        OV.RelativeHumidityOfBlowerInletAir, condition.Condition.Rh.ValueInUnit));
                                ws.Cell(row, 15).SetValueSafe(conversionService.ConvertDouble(OV.AtmosphericPressure,
                                    condition.Condition.Bp.ValueInUnit));
                                // The results hold no blower inlet evaporative cooling and no blower
                                // air cooler make, nor approach and range temperature: these are
                                // passed as null, so these cells are emptied.
                                ws.Cell(row, 16).SetValueSafe(
                                    conversionService.ConvertBool(OV.BlowerAirCoolerManufacture, (bool?)null));
                                ws.Cell(row, 17)
                                    .SetValueSafe(conversionService.ConvertDouble(OV.ApproachTemperatureDifference,
                                        null));
                                ws.Cell(row, 18)
                                    .SetValueSafe(conversionService.ConvertDouble(OV.RangeTemperature, null));

                                // An SFOC of exactly 0 is written as the literal text "0" without
                                // unit conversion. Any other value is rounded first. Program
                                // version 1 converts it as LoadSfoc, and every other version uses
                                // LoadSfocPlusTol.
                                ws.Cell(row, 19)
                                    .SetValueSafe(load.BsfcTot.ValueInUnit == 0
                                        ? "0"
                                        : conversionService.ConvertDouble(
                                            results.InputSelection?.GtdVersion == "1"
                                                ? OV.LoadSfoc
                                                : OV.LoadSfocPlusTol, Math.Round(load.BsfcTot.ValueInUnit)));
                                // A null BsfcTotP reaches ConvertDouble as null.
                                ws.Cell(row, 20).Value =
                                    conversionService.ConvertDouble(OV.LoadTsfoc, load.BsfcTotP?.ValueInUnit);

                                // Nullable arithmetic keeps a missing BsfcTotP null. Otherwise the
                                // tolerance is subtracted first: 170.0 with a tolerance of 5
                                // becomes 165.0 before conversion, and the converted value is
                                // turned into text.
                                cellValue = conversionService.ConvertDouble(OV.LoadTsfocPlusTol,
                                    (load.BsfcTotP?.ValueInUnit - Definitions.Engine.Condition.Load
                                        .TsfocPlusTolMaximumAdvantageous)).ToString();
                                // Column 21 therefore holds text, not a number.
                                ws.Cell(row, 21).Value = cellValue;

                                //Economy Guarantee
                                // The results hold no guaranteed SFOC, so the difference to it is
                                // missing and both cells are emptied.
                                double? guaranteeSfoc = null;
                                ws.Cell(row, 22).SetValueSafe(conversionService.ConvertBool(OV.LoadTheSfocOfscpIs,
                                    (load.BsfcTot.ValueInUnit - guaranteeSfoc).ConvertZeroIntervalToNaN()));
                                // This is the same SFOC difference as column 22, written as a
                                // number. For example, 168.5 against a guarantee of 168.0 gives
                                // 0.5 before ConvertZeroIntervalToNaN.
                                ws.Cell(row, 23).SetValueSafe(conversionService.ConvertDouble(
                                    OV.LoadTheSfocDifferenceBetweenTheGuaranteeSfoc,
                                    ((double?)load.BsfcTot.ValueInUnit - guaranteeSfoc)
                                    .ConvertZeroIntervalToNaN()));

                                // The next load goes into the next row.
                                currentRowOffset = 1;
                            }
                        }
                    }
                }

                row += mcrCounter;
                int compareCount = mcrCounter;

                for (int mcrRow = 1; mcrRow <= compareCount; ++mcrRow)
                {
                    var resultRow = row + mcrRow;
                    ws.Cell(resultRow, Table_OperationalLimits.IndexGuarantyMcrPercent).Value = "";
                    ws.Cell(resultRow, Table_OperationalLimits.IndexGuarantyMcrkW).Value = "";
                    ws.Cell(resultRow, Table_OperationalLimits.IndexGuarantyMcrBar).Value = "";
                    ws.Cell(resultRow, Table_OperationalLimits.IndexScavengingAirPressureBar).Value = "";
                    ws.Cell(resultRow, Table_OperationalLimits.IndexEngineRpm).Value = "";
                    ws.Cell(resultRow, 11).Value = "";
                    ws.Cell(resultRow, 12).Value = "";
                    ws.Cell(resultRow, 13).Value = "";
                    ws.Cell(resultRow, 14).Value = "";
                    ws.Cell(resultRow, 15).Value = "";
                    ws.Cell(resultRow, 16).Value = "";
                    ws.Cell(resultRow, 17).Value = "";
                    ws.Cell(resultRow, 18).Value = "";
                    ws.Cell(resultRow, 19).Value = "";
                    ws.Cell(resultRow, 20).Value = "";
                    ws.Cell(resultRow, 21).Value = "";
                    ws.Cell(resultRow, 22).Value = "";
                    ws.Cell(resultRow, 23).Value = "";
                }

                // Also true when no load is visible; then only the project cell has been written.
                return true;
            }
            catch (Exception e)
            {
                // ExcelReportExporter.GetExcelFile ignores the returned value, so a failure still
                // yields a saved workbook with this sheet partly filled.
                Console.WriteLine(e);
                return false;
            }
        }
    }
}
