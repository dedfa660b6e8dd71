using System;
using System.Linq;
using ibex.utilities.extension.text;
using OS = GarneLio.GTD.BusinessLayer.Common.ResultModels.OperatingSituation;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.Definitions;
using Table = GarneLio.GTD.BusinessLayer.Common.Definitions.Definitions.ResultTable.Columns;
using Table_MeanEffeciency = GarneLio.GTD.BusinessLayer.Common.Definitions.Definitions.ResultTable.MeanEffectivePressureColumns;
using Table_Maximum = GarneLio.GTD.BusinessLayer.Common.Definitions.Definitions.ResultTable.MaximumColumns;
using Table_Auxiliary = GarneLio.GTD.BusinessLayer.Common.Definitions.Definitions.ResultTable.AuxiliaryColumns;
using Table_Scr = GarneLio.GTD.BusinessLayer.Common.Definitions.Definitions.ResultTable.ScrColumns;
using Table_Performance = GarneLio.GTD.BusinessLayer.Common.Definitions.Definitions.ResultTable.PerformanceColumns;
using Table_OperationalLimits = GarneLio.GTD.BusinessLayer.Common.Definitions.Definitions.ResultTable.OperationalLimitsColumns;
using GarneLio.GTD.BusinessLayer.Common.DataModels;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;

namespace GarneLio.GTD.BusinessLayer.Reports.Xlsx
{
    /// <summary>
    /// Fills the waste-heat-recovery sheet. There is a revised per-condition block layout and an
    /// older single-row layout.
    /// </summary>
    public class WhrSheetController : ExcelSheetController
    {
        /// <summary>
        /// Each condition owns a block starting at row 42 + 10 × condition index, and rows inside
        /// the block follow the mode index. For example, condition 1, mode 0 lands on row 52.
        /// </summary>
        public bool FillWorkSheetInternalRevised(Results results)
        {
            AcqRigidsEngine acqRigidsEngine = null;

            FillHeaderFooter(results,false);

            var conditions = results.OperatingSituation.ConditionResults;

            for (int conCounter = 0; conCounter < conditions.Count; conCounter++)
            {
                // CONDLASTROW is exclusive, so each block covers 14 rows: 42 to 55 for condition
                // 0.
                const int CONDFIRSTROW = 42;
                const int CONDLASTROW = 56;
                // A condition that is null, has no mode list, or has fewer than three modes gets
                // its whole block blanked instead of filled.
                if (results.OperatingSituation.ConditionResults[conCounter] == null
                    || results.OperatingSituation.ConditionResults[conCounter].ModeResults == null
                    || (results.OperatingSituation.ConditionResults[conCounter].ModeResults.Count < 3))
                {
                    for (int i = CONDFIRSTROW; i < CONDLASTROW; i++)
                    {
                        for (int j = 1; j < OverviewColumns.Count; j++)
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
                    // Per-load values come from Loads[SelectedBlowerAir.CurrentLoadIndex], which
                    // is only the load selected for the blower air. That index must lie within the
                    // mode's Loads list.
                    engineSpeed.SetValueSafe(conversionService.ConvertDouble(OV.LoadSpeed,
                        results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                            .Loads[results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                                .SelectedBlowerAir.CurrentLoadIndex].EngineSpeed));

                    meanEffectiveMBar.SetValueSafe(conversionService.ConvertDouble(OV.LoadMeanEffPressure,
                        results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                            .Loads[results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                                .SelectedBlowerAir.CurrentLoadIndex].MeanEffectivePressure));
                    //Inlet Scavenge Air
                    cell44.SetValueSafe(conversionService.ConvertBool(OV.AcqBlowerInletEvaporativeCoolerActive,
                        results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                            .Loads[results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                                .SelectedBlowerAir.CurrentLoadIndex].EngineFlows.IsBlowerInletEvaporativeCoolerActive));
                    // Blower inlet temperature, height, drain tank pressure and cooler losses come
                    // from SelectedBlowerAir itself, not from a load.
                    cell45.SetValueSafe(conversionService.ConvertDouble(OV.BlowerInletTemperature,
                        results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                            .SelectedBlowerAir.BlowerInletTemperature));
                    // Relative humidity comes from job reference condition 1, so every row shows
                    // the same value.
                    cell46.SetValueSafe(conversionService.ConvertDouble(OV.RelativeHumidityOfBlowerInletAir,
                        results.MetaData.JobConditions.ReferenceCondition1.RelativeHumidity));
                    cell47.SetValueSafe(conversionService.ConvertDouble(OV.AtmosphericPressure,
                        results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                            .Loads[results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                                .SelectedBlowerAir.CurrentLoadIndex].EngineFlows.TcInletAirPressure));

                    cell48.SetValueSafe(conversionService.ConvertDouble(OV.BlowerInletHeightAboveSea,
                        results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                            .SelectedBlowerAir.BlowerInletHeightAboveSea));
                    cell49.SetValueSafe(conversionService.ConvertDouble(OV.ScavengeDrainTankPressure,
                        results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                            .SelectedBlowerAir.ScavengeDrainTankPressure));


                    cell50.SetValueSafe(conversionService.ConvertDouble(OV.BlowerAirCoolerGasSideDifferencialPressure,
                        results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                            .SelectedBlowerAir.GasSideCoolerDifferentialPressureLosses));

                    cell51.SetValueSafe(conversionService.ConvertDouble(OV.CoolantTemperature,
                        results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow].SelectedBlowerAir
                            .WaterSideCoolerCalculation.LubeOilHeatMode.Cooler.Subwater.CoolingWaterTemperature));

                    cell52.SetValueSafe(conversionService.ConvertDouble(OV.CompressorAirFlow,
                        results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                            .SelectedBlowerAir.InterCoolerBlowerAirFlow));

                    // Cells 61 and 62 come from the mode's CureentLoad, not from the load at
                    // CurrentLoadIndex.
                    cell61.SetValueSafe(conversionService.ConvertDouble(OV.LoadNormalPower,
                        results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow].CureentLoad
                            .OutputPower));

                    cell62.SetValueSafe(conversionService.ConvertDouble(OV.ScrShaftPower,
                        results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow].CureentLoad
                            .ScrShaftPower));

                    // Cells 63 to 66 index SelectedBlowerAir.Loads rather than the mode's Loads,
                    // using the same CurrentLoadIndex.
                    cell63.SetValueSafe(conversionService.ConvertDouble(OV.LoadSfoc,
                        results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                            .SelectedBlowerAir.Loads[results.OperatingSituation.ConditionResults[conCounter]
                                .ModeResults[relativeRow].SelectedBlowerAir.CurrentLoadIndex].Sfoc.Method0));
                    cell64.SetValueSafe(conversionService.ConvertDouble(OV.LoadSfocPlusTol,
                        results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                            .SelectedBlowerAir.Loads[results.OperatingSituation.ConditionResults[conCounter]
                                .ModeResults[relativeRow].SelectedBlowerAir.CurrentLoadIndex].Sfoc.Method1));
                    cell65.SetValueSafe(conversionService.ConvertDouble(OV.LoadTsfoc,
                        results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                            .SelectedBlowerAir.Loads[results.OperatingSituation.ConditionResults[conCounter]
                                .ModeResults[relativeRow].SelectedBlowerAir.CurrentLoadIndex].Tsfoc));
                    cell66.SetValueSafe(conversionService.ConvertDouble(OV.LoadTsfocPlusTol,
                        results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                            .SelectedBlowerAir.Loads[results.OperatingSituation.ConditionResults[conCounter]
                                .ModeResults[relativeRow].SelectedBlowerAir.CurrentLoadIndex].TsfocPlusTol));

                    // ActiveCalculation is zero-based and shown one-based, so 0 is written as 1.
                    cell95.SetValueSafe(conversionService.ConvertDouble(OV.CalculatorsheetActiveCalculation,
                        results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                            .Loads[results.OperatingSituation.ConditionResults[conCounter].ModeResults[relativeRow]
                                .SelectedBlowerAir.CurrentLoadIndex].WasteHeatRecovery.OperationConditions
                            .SacBlowerAirCoolerLimits.ActiveCalculation + 1));

                    cell96.SetValueSafe(
                        acqRigidsEngine.TransferActiveGroup.SelectedTransferActiveEngine.ToString1_IdCode());
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false before touching the sheet when no load anywhere has ShowForLoadSelection
        /// set. Otherwise each flagged load writes its values into row 1.
        /// </summary>
        public bool FillWorksheetInternal(Results results)
        {
            FillHeaderFooter(results,false);

            //first row row 40 - 50
            //20.0 40-CONDITION_ID	50-NORMAL_POWER	55-SCR_SHAFT_POWER	60-SFOC_GUARANTEE	70-SFOC_METHOD1	80-TSFOC	90-TSFOC_PLUS_TOLERANCE	110-ACTIVE_CALCULATION	120-TRIANGULAR_CURVE
            var condition_id = results.OperatingSituation.ConditionResults
                .SelectMany(q => q.ModeResults.SelectMany(m => m.Loads)).Where(item => Convert.ToBoolean(item.ShowForLoadSelection ));

            // The LINQ query is lazy. Any() evaluates it here, which fails if a condition's
            // ModeResults or a mode's Loads is null.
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
                foreach (var condition in results.OperatingSituation.ConditionResults)
                {
                    foreach (var mode in condition.ModeResults)
                    {
                        foreach (var load in mode.Loads)
                        {
                            if (Convert.ToBoolean(load.ShowForLoadSelection))
                            {
                                //Step 1:
                                ws.GetCell(row, 48)
                                    .SetValueSafe(conversionService.ConvertDouble(OV.SfocMethod,
                                        load.Sfoc.Method1));
                                ws.GetCell(row, 49).SetValueSafe(
                                    conversionService.ConvertDouble(OV.TsfocPlusTol, load.Tsfoc.Value));

                                //Step 2
                                ws.Cell(row, 51).SetValueSafe(conversionService.ConvertDouble(OV.ActiveCalculationValue,
                                    load.Utility.ActiveCalculation + 1));
                                // The triangle is null when the chart limits give neither a
                                // selected nor a default entry. In that case ConvertDouble gets
                                // null.
                                ws.Cell(row, 52)
                                    .SetValueSafe(conversionService.ConvertDouble(OV.TriangularCurveValue,
                                        load.Utility.GetSelectedOrDefaultFromChartLimits()?
                                            .CalculatedTriangle()));

                                //30.0 180-CHARGER_TSFOC	190-CHARGER_TSFOC_PLUS_TOLERANCE	200-GENSET_TSFC	210-GENSET_TSFC_PLUS_TOLERANCE	220-LOAD_PERCENT	240-ELECTRICAL_OUTPUT_ENGINE_LOAD	250-SCR_SHAFT_LOAD
                                ws.GetCell(row, 58).SetValueSafe(conversionService.ConvertDouble(OV.LoadPercent,
                                    load.LoadPercent));
                                // ElectricalOutputEngineLoad is filled from the load's
                                // NormalPower.
                                ws.GetCell(row, 59)
                                    .SetValueSafe(conversionService.ConvertDouble(OV.ElectricalOutputEngineLoad,
                                        load.NormalPower));

                                ws.GetCell(row, 60).SetValueSafe(
                                    conversionService.ConvertDouble(OV.ScrShaftLoad, load.ScrShaftPower));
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
