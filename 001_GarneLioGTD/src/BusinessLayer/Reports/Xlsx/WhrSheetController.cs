using System;
using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.Definitions;
using Table_OperationalLimits = GarneLio.GTD.BusinessLayer.Common.Definitions.Definitions.ResultTable.OperationalLimitsColumns;
using GarneLio.GTD.BusinessLayer.Common.DataModels;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using SpreadsheetLight;

namespace GarneLio.GTD.BusinessLayer.Reports.Xlsx
{
    /// <summary>
    /// Fills the waste-heat-recovery sheet. There is a revised per-condition block layout and an
    /// older single-row layout.
    /// </summary>
    public class WhrSheetController : ExcelSheetController
    {
        public WhrSheetController(SLDocument document) : base(document)
        {
        }

        /// <summary>
        /// The results by condition, then by mode, as the sheet lists them: condition c of every
        /// mode, in the order of the modes.
        /// </summary>
        private static List<ConditionModes> ConditionsByMode(Results results)
        {
            return results.ModeResults[0].ConditionResults
                .Select((condition, c) => new ConditionModes { ModeResults = results.ModeResults.Select(m => m.ConditionResults[c]).ToList() })
                .ToList();
        }

        private class ConditionModes
        {
            public List<ConditionResult> ModeResults { get; set; }
        }

        /// <summary>
        /// The load the sheet shows of a mode in a condition: the highest.
        /// </summary>
        private static LoadResult SelectedLoad(ConditionResult modeCondition)
        {
            return modeCondition.LoadResults.OrderBy(l => l.Load).Last();
        }
        /// <summary>
        /// Each condition owns a block starting at row 42 + 10 × condition index, and rows inside
        /// the block follow the mode index. For example, condition 1, mode 0 lands on row 52.
        /// </summary>
        public bool FillWorkSheetInternalRevised(Results results)
        {
            InputSelection acqRigidsEngine = results.InputSelection;

            FillHeaderFooter(results,false);

            var conditions = ConditionsByMode(results);

            for (int conCounter = 0; conCounter < conditions.Count; conCounter++)
            {
                // CONDLASTROW is exclusive, so each block covers 14 rows: 42 to 55 for condition
                // 0.
                const int CONDFIRSTROW = 42;
                const int CONDLASTROW = 56;
                // A condition that is null, has no mode list, or has fewer than three modes gets
                // its whole block blanked instead of filled.
                if (conditions[conCounter] == null
                    || conditions[conCounter].ModeResults == null
                    || (conditions[conCounter].ModeResults.Count < 3))
                {
                    for (int i = CONDFIRSTROW; i < CONDLASTROW; i++)
                    {
                        for (int j = 1; j < map.horizontalWhr.Count; j++)
                        {
                            SheetController.Column column;
                            int index = (conCounter * 10) + i;

                            // Columns whose header title cannot be found in the sheet are skipped
                            // rather than treated as an error.
                            if (!TryGetHeaderColumn(map.horizontalWhr[j].title, out column))
                                continue;

                            ws.Cell(index, column.Index).SetValueSafe(null);
                        }
                    }
                    continue;
                }

                // relativeRow is both the row offset inside the block and the index into
                // ModeResults, so mode n always lands on block row n.
                for (int relativeRow = 0; relativeRow < CONDLASTROW - CONDFIRSTROW; relativeRow++)
                {
                    var absoluteRow = relativeRow + conCounter * 10 + CONDFIRSTROW;

                    var condition_id = ws.Cell(absoluteRow, 7);
                    var engineSpeed = ws.Cell(absoluteRow, 10);
                    var meanEffectiveMBar = ws.Cell(absoluteRow, 43);
                    var cell44 = ws.Cell(absoluteRow, 44);
                    var cell45 = ws.Cell(absoluteRow, 45);
                    var cell46 = ws.Cell(absoluteRow, 46);
                    var cell47 = ws.Cell(absoluteRow, 47);
                    var cell48 = ws.Cell(absoluteRow, 48);
                    var cell49 = ws.Cell(absoluteRow, 49);
                    var cell50 = ws.Cell(absoluteRow, 50);
                    var cell51 = ws.Cell(absoluteRow, 51);

                    var cell52 = ws.Cell(absoluteRow, 52);
                    var cell61 = ws.Cell(absoluteRow, 61);
                    var cell62 = ws.Cell(absoluteRow, 62);
                    var cell63 = ws.Cell(absoluteRow, 63);
                    var cell64 = ws.Cell(absoluteRow, 64);
                    var cell65 = ws.Cell(absoluteRow, 65);
                    var cell66 = ws.Cell(absoluteRow, 66);
                    var cell67 = ws.Cell(absoluteRow, 67);
                    var cell68 = ws.Cell(absoluteRow, 68);
                    var cell95 = ws.Cell(absoluteRow, 95);
                    var cell96 = ws.Cell(absoluteRow, 96);

                    // ElementAtOrDefault returns null when the condition has fewer modes than the
                    // block has rows. Those surplus rows are blanked, so stale values never stay
                    // next to real ones.
                    if (conditions[conCounter] == null
                        || conditions[conCounter].ModeResults == null
                        || (conditions[conCounter].ModeResults.Count < 3)
                        || (conditions[conCounter].ModeResults.ElementAtOrDefault(relativeRow) == null))
                    {
                        condition_id.SetValueSafe(null);
                        engineSpeed.SetValueSafe(null);
                        meanEffectiveMBar.SetValueSafe(null);
                        cell44.SetValueSafe(null);
                        cell45.SetValueSafe(null);
                        cell46.SetValueSafe(null);
                        cell47.SetValueSafe(null);
                        cell48.SetValueSafe(null);
                        cell49.SetValueSafe(null);
                        cell50.SetValueSafe(null);
                        cell51.SetValueSafe(null);
                        cell52.SetValueSafe(null);
                        cell61.SetValueSafe(null);
                        cell62.SetValueSafe(null);
                        cell63.SetValueSafe(null);
                        cell64.SetValueSafe(null);
                        cell65.SetValueSafe(null);
                        cell66.SetValueSafe(null);
                        cell67.SetValueSafe(null);
                        cell68.SetValueSafe(null);
                        cell95.SetValueSafe(null);
                        cell96.SetValueSafe(null);

                        continue;
                    }

                    // The id is a leading space followed by the condition index and the 1-based
                    // mode number. For example, condition 2, mode index 0 gives " 21".
                    condition_id.Value = (" " + conCounter + (relativeRow + 1));
                    // Per-load values come from the selected load of the mode in the condition (its
                    // highest).
                    var selectedLoad = SelectedLoad(conditions[conCounter].ModeResults[relativeRow]);
                    engineSpeed.SetValueSafe(conversionService.ConvertDouble(OV.LoadSpeed,
                        selectedLoad.Speed?.ValueInUnit));

                    meanEffectiveMBar.SetValueSafe(conversionService.ConvertDouble(OV.LoadMeanEffPressure,
                        selectedLoad.Bmep?.ValueInUnit));
                    //Inlet Scavenge Air
                    // The results hold no blower inlet evaporative cooling, no blower inlet height, no
                    // drain tank pressure, no cooler pressure losses and no SCR shaft power: these
                    // cells are emptied.
                    cell44.SetValueSafe(conversionService.ConvertBool(OV.AcqBlowerInletEvaporativeCoolerActive, (bool?)null));
                    // Blower inlet temperature and pressure and the cooling water temperature come
                    // from the condition, not from a load.
                    cell45.SetValueSafe(conversionService.ConvertDouble(OV.BlowerInletTemperature,
                        conditions[conCounter].ModeResults[relativeRow].Condition.Tabb.ValueInUnit));
                    // Relative humidity comes from the first condition, so every row shows the same
                    // value.
                    cell46.SetValueSafe(conversionService.ConvertDouble(OV.RelativeHumidityOfBlowerInletAir,
                        conditions[0].ModeResults[0].Condition.Rh.ValueInUnit));
                    cell47.SetValueSafe(conversionService.ConvertDouble(OV.AtmosphericPressure,
                        conditions[conCounter].ModeResults[relativeRow].Condition.Bp.ValueInUnit));

                    cell48.SetValueSafe(conversionService.ConvertDouble(OV.BlowerInletHeightAboveSea, null));
                    cell49.SetValueSafe(conversionService.ConvertDouble(OV.ScavengeDrainTankPressure, null));


                    cell50.SetValueSafe(conversionService.ConvertDouble(OV.BlowerAirCoolerGasSideDifferencialPressure, null));

                    cell51.SetValueSafe(conversionService.ConvertDouble(OV.CoolantTemperature,
                        conditions[conCounter].ModeResults[relativeRow].Condition.Cwot.ValueInUnit));

                    cell52.SetValueSafe(conversionService.ConvertDouble(OV.CompressorAirFlow,
                        selectedLoad.CompFlow?.ValueInUnit));

                    cell61.SetValueSafe(conversionService.ConvertDouble(OV.LoadNormalPower,
                        selectedLoad.Power?.ValueInUnit));

                    cell62.SetValueSafe(conversionService.ConvertDouble(OV.ScrShaftPower, null));

                    // Cells 63 to 66: the fuel consumptions of the load, pilot oil, total, total
                    // with pilot oil and that less the tolerance, as in the overview sheet.
                    cell63.SetValueSafe(conversionService.ConvertDouble(OV.LoadSfoc,
                        selectedLoad.BsfcP?.ValueInUnit));
                    cell64.SetValueSafe(conversionService.ConvertDouble(OV.LoadSfocPlusTol,
                        selectedLoad.BsfcTot?.ValueInUnit));
                    cell65.SetValueSafe(conversionService.ConvertDouble(OV.LoadTsfoc,
                        selectedLoad.BsfcTotP?.ValueInUnit));
                    cell66.SetValueSafe(conversionService.ConvertDouble(OV.LoadTsfocPlusTol,
                        selectedLoad.BsfcTotP?.ValueInUnit
                            - Common.Definitions.Definitions.Engine.Condition.Load.TsfocPlusTolMaximumAdvantageous));

                    // ActiveCalculation is zero-based and shown one-based, so 0 is written as 1. The
                    // results hold no calculator sheet, so the cell is emptied.
                    int? activeCalculation = null;
                    cell95.SetValueSafe(conversionService.ConvertDouble(OV.CalculatorsheetActiveCalculation,
                        activeCalculation + 1));

                    cell96.SetValueSafe(
                        acqRigidsEngine.EngineName);
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false before touching the sheet when no load anywhere is visible. Otherwise each
        /// visible load writes its values into a row of its own from row 1.
        /// </summary>
        public bool FillWorksheetInternal(Results results)
        {
            FillHeaderFooter(results,false);

            //first row row 40 - 50
            //20.0 40-CONDITION_ID	50-NORMAL_POWER	55-SCR_SHAFT_POWER	60-SFOC_GUARANTEE	70-SFOC_METHOD1	80-TSFOC	90-TSFOC_PLUS_TOLERANCE	110-ACTIVE_CALCULATION	120-TRIANGULAR_CURVE
            var condition_id = results.ModeResults
                .SelectMany(q => q.ConditionResults.SelectMany(c => c.LoadResults)).Where(item => item.Visible);

            // The LINQ query is lazy. Any() evaluates it here, which fails if a mode's
            // ConditionResults or a condition's LoadResults is null.
            if (!condition_id.Any())
                return false;

            try
            {
                int row = 1;

                var cellValue = "";
                // Cell 47 of row 1 is cleared to an empty string before the load values are
                // written.
                ws.GetCell(row, 47).Value = cellValue;

                //second row
                foreach (var mode in results.ModeResults)
                {
                    foreach (var condition in mode.ConditionResults)
                    {
                        foreach (var load in condition.LoadResults)
                        {
                            if (load.Visible)
                            {
                                //Step 1:
                                ws.GetCell(row, 48)
                                    .SetValueSafe(conversionService.ConvertDouble(OV.SfocMethod,
                                        load.BsfcTot?.ValueInUnit));
                                ws.GetCell(row, 49).SetValueSafe(
                                    conversionService.ConvertDouble(OV.TsfocPlusTol, load.BsfcTotP?.ValueInUnit));

                                //Step 2
                                // The results hold no calculator sheet and no chart limits, so the
                                // active calculation and the triangle are null.
                                int? activeCalculation = null;
                                ws.Cell(row, 51).SetValueSafe(conversionService.ConvertDouble(OV.ActiveCalculationValue,
                                    activeCalculation + 1));
                                ws.Cell(row, 52)
                                    .SetValueSafe(conversionService.ConvertDouble(OV.TriangularCurveValue, null));

                                //30.0 180-CHARGER_TSFOC	190-CHARGER_TSFOC_PLUS_TOLERANCE	200-GENSET_TSFC	210-GENSET_TSFC_PLUS_TOLERANCE	220-LOAD_PERCENT	240-ELECTRICAL_OUTPUT_ENGINE_LOAD	250-SCR_SHAFT_LOAD
                                ws.GetCell(row, 58).SetValueSafe(conversionService.ConvertDouble(OV.LoadPercent,
                                    load.Load));
                                // ElectricalOutputEngineLoad is filled from the load's power;
                                // there is no SCR shaft load.
                                ws.GetCell(row, 59)
                                    .SetValueSafe(conversionService.ConvertDouble(OV.ElectricalOutputEngineLoad,
                                        load.Power?.ValueInUnit));

                                ws.GetCell(row, 60).SetValueSafe(
                                    conversionService.ConvertDouble(OV.ScrShaftLoad, null));
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Errors are only printed to the console. The caller sees false.
                Console.WriteLine(e);
                return false;
            }
        }
    }
}
