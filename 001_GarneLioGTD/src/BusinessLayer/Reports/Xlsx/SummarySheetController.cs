/*
 * Fills the summary sheet from the results in two passes. The first walks every load of every
 * condition and writes its speed and four fuel consumption figures into fixed cells. The second
 * takes only modes and conditions that have a visible load. For each such condition it writes the
 * first visible load's values into one range and the TSFOC steps found among the visible loads
 * into two more. It also writes the tolerance headings, two fixed pressures and the engine name.
 * Tsfoc, TsfocPlusTol and TsfocSteps supply the step values, where 0 means no value, and an
 * exception in the try block makes the method return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.BusinessLayer.Common.DataModels;
using GarneLio.GTD.BusinessLayer.Common.Definitions;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using SpreadsheetLight;
using Load = GarneLio.GTD.BusinessLayer.Common.Definitions.Definitions.Engine.Condition.Load;

namespace GarneLio.GTD.BusinessLayer.Reports.Xlsx
{
    public class SummarySheetController : ExcelSheetController
    {
        /// <summary>
        /// The same workbook is handed to the overview and waste heat recovery controllers, which
        /// ExcelReportExporter runs before and after this one.
        /// </summary>
        public SummarySheetController(SLDocument document) : base(document)
        {
        }

        /// <summary>
        /// The fuel consumptions of the load by method: total (Epm1), pilot oil (IfaVc), total with
        /// pilot oil (IfaVcr) and of pilot fuel (RateDoll), in g/kWh.
        /// </summary>
        private static List<(double? Epm1, double? IfaVc, double? IfaVcr, double? RateDoll)> SfocMethods(LoadResult load)
        {
            // Always a single tuple, so the ForEach in FillWorksheetInternal runs once per load. A
            // missing value stays null and is passed on as null.
            return new List<(double? Epm1, double? IfaVc, double? IfaVcr, double? RateDoll)>
            {
                (load.BsfcTot?.ValueInUnit, load.BsfcP?.ValueInUnit, load.BsfcTotP?.ValueInUnit, load.Bspc?.ValueInUnit)
            };
        }

        /// <summary>
        /// The total SFOC of the load [g/kWh] in the steps of the TSFOC table, null for no load; the
        /// results hold step 0 only, the others are 0.
        /// </summary>
        private static TsfocSteps Tsfoc(LoadResult load)
        {
            // Only D0 is set, and D3 to DCustom keep their default 0. A BsfcTotP of 172.4 gives D0
            // = 172.4, and a null BsfcTotP gives D0 = 0.
            return load == null ? null : new TsfocSteps { D0 = load.BsfcTotP?.ValueInUnit ?? 0 };
        }

        /// <summary>
        /// Tsfoc less the tolerance in each step given, as the "Minus" headings below and the
        /// overview sheet have it.
        /// </summary>
        private static TsfocSteps TsfocPlusTol(LoadResult load)
        {
            var tsfoc = Tsfoc(load);
            // A D0 of 0 stays 0 instead of turning negative, so a missing TSFOC is still seen as
            // missing. Otherwise, with D0 172.4 and a tolerance of 5, D0 becomes 167.4. The other
            // steps stay 0.
            return tsfoc == null ? null : new TsfocSteps { D0 = tsfoc.D0 == 0 ? 0 : tsfoc.D0 - Load.TsfocPlusTolMaximumAdvantageous };
        }

        private class TsfocSteps
        {
            /// <summary>
            /// A step of 0 is read as no value: the Find calls below skip loads whose step is 0.
            /// </summary>
            public double D0, D3, D6, D10, D15, D20, DCustom;
        }

        public bool FillWorksheetInternal(Results results)
        {
            // Outside the try block, so an exception here reaches the caller instead of becoming
            // false.
            FillHeaderFooter(results, false);

            //variables
            int rowOffset = 0;
            int currentRowOffset = 0;
            int rowsDrawn = 0;

            // Read at element 96 below. A null InputSelection throws there, inside the try, and
            // the method returns false.
            InputSelection Engine = results.InputSelection;

            try
            {
                //first row row 1
                int row = 1;
                // row stays 1 for the whole first pass.
                row += rowOffset + currentRowOffset;

                // Conditions of all modes are flattened into one sequence, so the variable named
                // mode holds a ConditionResult.
                foreach (ConditionResult mode in results.ModeResults.SelectMany(x => x.ConditionResults))
                {
                    foreach (var load in mode.LoadResults)
                    {
                        // Row 1, column 1 is overwritten by each load, so the last load's speed
                        // remains.
                        ws.Cell(row, 1).Value = conversionService.ConvertDouble(OV.Speed, load.Speed?.ValueInUnit);
                        // Column 6 uses the MethodResults conversion and column 7 uses the
                        // GuaranteedSfoc conversion of the same four values: the fuel consumptions
                        // total (Epm1), pilot oil (IfaVc), total with pilot oil (IfaVcr) and of
                        // pilot fuel (RateDoll).
                        SfocMethods(load).ForEach(m =>
                        {
                            // With row 1 these are rows 131 to 134 of column 6 (1 + 172 - 42 =
                            // 131). They are the same cells for every load, so the last load's
                            // values remain.
                            ws.Cell(row + 172 - 42, 6).Value = conversionService.ConvertDouble(OV.MethodResults, m.Epm1);
                            ws.Cell(row + 173 - 42, 6).Value = conversionService.ConvertDouble(OV.MethodResults, m.IfaVc);
                            ws.Cell(row + 174 - 42, 6).Value = conversionService.ConvertDouble(OV.MethodResults, m.IfaVcr);
                            ws.Cell(row + 175 - 42, 6).Value = conversionService.ConvertDouble(OV.MethodResults, m.RateDoll);

                            ws.Cell(row + 172 - 42, 7).Value = conversionService.ConvertDouble(OV.GuaranteedSfoc, m.Epm1);
                            ws.Cell(row + 173 - 42, 7).Value = conversionService.ConvertDouble(OV.GuaranteedSfoc, m.IfaVc);
                            ws.Cell(row + 174 - 42, 7).Value = conversionService.ConvertDouble(OV.GuaranteedSfoc, m.IfaVcr);
                            ws.Cell(row + 175 - 42, 7).Value = conversionService.ConvertDouble(OV.GuaranteedSfoc, m.RateDoll);
                        });
                        // ReplaceWith is called on the column 7 cell of row 129 (1 + 170 - 42)
                        // with the column 6 cell of that row, once per load and after the values
                        // above are written.
                        ws.GetCell(row + 170 - 42, 7).ReplaceWith(ws.Cell(row + 170 - 42, 6));
                    }
                }

                // Second pass: only modes, and within them only conditions, that have at least one
                // visible load.
                foreach (ModeResult mode in results.ModeResults
                    .Where(m => m.ConditionResults.SelectMany(c => c.LoadResults)
                        .Any(l => l.Visible)))
                {
                    // Hidden loads are left out when choosing conditions, so a condition whose
                    // loads are all hidden writes nothing.
                    foreach (ConditionResult condition in mode.ConditionResults.Where(c => c.LoadResults
                        .Any(l => l.Visible)))
                    {
                        // First() cannot fail here, because the condition filter above guarantees
                        // at least one visible load.
                        var loads = new List<LoadResult>(condition.LoadResults.Where(l => l.Visible == true));
                        //Given all loads displays the same details, we can just pick the first for the rows we are filling
                        var load = loads.First();

                        ExcelRange excelRow;



                        // The position row is written only for visible loads. The TSFOC rows below
                        // are written either way.
                        if (load.Visible == true)
                        {
                            // Element indices below are offsets into this range, starting with the
                            // speed at 0.
                            excelRow = ws.GetRows(3, 11, 3)[0].Cells();

                            // The raw speed goes in without conversion, unlike the elements after
                            // it.
                            excelRow.ElementAt(0).Value = load.Speed?.ValueInUnit;

                            // Only prints the actual address when it is not B13; writing continues
                            // either way, as with the F25 and I25 checks below.
                            if (excelRow.ElementAt(1).Address.ToStringLabel() != "B13")
                            {
                                Console.WriteLine(excelRow.ElementAt(1).Address.ToStringLabel());
                            }

                            excelRow.ElementAt(1).SetValueSafe(conversionService
                                .ConvertDouble(OV.NormalPower, load.Power?.ValueInUnit));

                            // Same conversion as element 1, but from PowerKw instead of Power.
                            excelRow.ElementAt(2).SetValueSafe(conversionService
                                .ConvertDouble(OV.NormalPower, load.PowerKw?.ValueInUnit));

                            excelRow.ElementAt(3).SetValueSafe(conversionService
                                .ConvertDouble(OV.MeanEffectivePressure,
                                    load.Bmep?.ValueInUnit));

                            // Converted to bar first, as on the overview sheet.
                            excelRow.ElementAt(4).SetValueSafe(conversionService
                                .ConvertDouble(OV.ScavengeAirPressure,
                                    load.Pscav?.ConvertToUnit(GarneLio.GTD.Common.Units.UnitsOfMeasure.Bar)));

                            if (excelRow.ElementAt(5).Address.ToStringLabel() != "F25")
                            {
                                Console.WriteLine(excelRow.ElementAt(5).Address.ToStringLabel());
                            }

                            // Elements 5 and 6 take the total SFOC and the total with pilot oil,
                            // the same fields the first pass writes into rows 131 and 133.
                            excelRow.ElementAt(5).SetValueSafe(conversionService
                                .ConvertDouble(OV.MethodSfoc,
                                    load.BsfcTot?.ValueInUnit));

                            excelRow.ElementAt(6).SetValueSafe(conversionService
                                .ConvertDouble(OV.TsfocPlusTol,
                                    load.BsfcTotP?.ValueInUnit));

                            // The results hold no triangular curve value, so its cell is emptied.
                            excelRow.ElementAt(7).SetValueSafe(conversionService
                                .ConvertDouble(OV.Triangle, null));

                            if (excelRow.ElementAt(8).Address.ToStringLabel() != "I25")
                            {
                                Console.WriteLine(excelRow.ElementAt(8).Address.ToStringLabel());
                            }

                            // Each Summary definition whose property name starts with ActiveGroup_
                            // names its own element index. The value is looked up by the name
                            // after that 12-character prefix, so ActiveGroup_Speed would be read
                            // as Speed, while the conversion uses the full name.
                            foreach (var report in Definitions.ExcelReports.Where(i =>
                                i.SheetNoDecider.Contains("Summary") &&
                                i.PropertyName.StartsWith("ActiveGroup_")))
                            {
                                excelRow.ElementAt((int)report.ReportDestinationValue).SetValueSafe(
                                    conversionService.ConvertDouble(DataDefinitions.Instance[report.PropertyName],
                                        load.GetValueInUnitByName(report.PropertyName.Substring(12))));
                            }
                        }

                        //100 P21	130 D21	131 D22	132 D23	133 D24	134 D25	135 D26	136 D27	140 F26	150 F21	151 F22	152 F23	153 F24	154 F25	155 F26	156 F27	160 H26	170 H27	171 H28	172 H29	173 H30	174 H31	175 H32	180 I26	181 I27	182 I28	183 I29
                        excelRow = ws.GetRows(11, 19)[0].Cells();
                        // Find picks the first visible load whose step is non-zero. If there is
                        // none, Tsfoc(null) returns null and the cell is given null. Since only D0
                        // is ever filled, elements 1 to 6 of this range always get null.
                        excelRow.ElementAt(0).SetValueSafe(Tsfoc(loads.Find(l => Tsfoc(l).D0 != 0))?.D0);
                        excelRow.ElementAt(1).SetValueSafe(Tsfoc(loads.Find(l => Tsfoc(l).D3 != 0))?.D3);
                        excelRow.ElementAt(2).SetValueSafe(Tsfoc(loads.Find(l => Tsfoc(l).D6 != 0))?.D6);
                        excelRow.ElementAt(3).SetValueSafe(Tsfoc(loads.Find(l => Tsfoc(l).D10 != 0))?.D10);
                        excelRow.ElementAt(4).SetValueSafe(Tsfoc(loads.Find(l => Tsfoc(l).D15 != 0))?.D15);
                        excelRow.ElementAt(5).SetValueSafe(Tsfoc(loads.Find(l => Tsfoc(l).D20 != 0))?.D20);
                        excelRow.ElementAt(6).SetValueSafe(Tsfoc(loads.Find(l => Tsfoc(l).DCustom != 0))?.DCustom);
                        //# 120 DisplayTSFOC+0Unit	130 E21	131 E22	132 E23	133 E24	134 E25	135 E26	136 E27	140 G21	141 G22	142 G23	143 G24	144 G25	145 G26	146 G27	150 I21	151 I22	152 I23	153 I24	154 I25	155 I26	156 I27	160 K21	161 K22	162 K23	163 K24	164 K25	165 K26	166 K27	180 M21	181 M22	182 M23	183 M24	184 M25	185 M26	186 M27	194 N26	195 N27	196 N28	197 N29	198 N30	199 N31	200 N32

                        excelRow = ws.GetRows(11, 22)[0].Cells();
                        // The same search, shifted one element right so step 0 lands in element 1.
                        // The value is TsfocPlusTol of the found load: D0 171.2 with a tolerance
                        // of 5 gives 166.2.
                        excelRow.ElementAt(1).SetValueSafe(TsfocPlusTol(loads.Find(l => Tsfoc(l).D0 != 0))?.D0);
                        excelRow.ElementAt(2).SetValueSafe(TsfocPlusTol(loads.Find(l => Tsfoc(l).D3 != 0))?.D3);
                        excelRow.ElementAt(3).SetValueSafe(TsfocPlusTol(loads.Find(l => Tsfoc(l).D6 != 0))?.D6);
                        excelRow.ElementAt(4).SetValueSafe(TsfocPlusTol(loads.Find(l => Tsfoc(l).D10 != 0))?.D10);
                        excelRow.ElementAt(5).SetValueSafe(TsfocPlusTol(loads.Find(l => Tsfoc(l).D15 != 0))?.D15);
                        excelRow.ElementAt(6).SetValueSafe(TsfocPlusTol(loads.Find(l => Tsfoc(l).D20 != 0))?.D20);
                        excelRow.ElementAt(7).SetValueSafe(TsfocPlusTol(loads.Find(l => Tsfoc(l).DCustom != 0))?.DCustom);

                        // Both pressures are fixed values, not taken from the results. They are
                        // converted and appended to label text in elements 20 and 21.
                        var SumUTILITY_WATER_COLLECTING_TANK_PRESSURE = 0.021;
                        var SumUTILITY_BLOWER_INLET_AIR_PRESSURE_SAC_INLET_FLANGE = 0.101325;

                        //DisplayTSFOC+0Unit
                        excelRow.ElementAt(8).SetValueSafe("Minus " + (Row.checkbox("DisplayTSFOC+0Unit") == 2
                            ? conversionService.ConvertDouble(OV.TsfocPlusTolDCustom,
                                Load.TsfocPlusTolMaximumAdvantageous)
                            : Load.TsfocPlusTolMaximumAdvantageous) + " " +
                                            conversionService.GetUnitAsString(OV.TsfocPlusTolDCustom));
                        // As for element 8: a checkbox value of 2 converts the tolerance through
                        // TsfocPlusTolDCustom, and any other value writes the raw constant. The
                        // unit text of TsfocPlusTolDCustom is appended either way, giving Minus
                        // <value> <unit>. Elements 8 to 14 repeat this for steps 0, 3, 6, 10, 15,
                        // 20 and custom.
                        excelRow.ElementAt(9).SetValueSafe("Minus " + (Row.checkbox("DisplayTSFOC+3Unit") == 2
                            ? conversionService.ConvertDouble(OV.TsfocPlusTolDCustom,
                                Load.TsfocPlusTolMaximumAdvantageous)
                            : Load.TsfocPlusTolMaximumAdvantageous) + " " +
                                            conversionService.GetUnitAsString(OV.TsfocPlusTolDCustom));
                        excelRow.ElementAt(10).SetValueSafe("Minus " + (Row.checkbox("DisplayTSFOC+6Unit") == 2
                            ? conversionService.ConvertDouble(OV.TsfocPlusTolDCustom,
                                Load.TsfocPlusTolMaximumAdvantageous)
                            : Load.TsfocPlusTolMaximumAdvantageous) + " " +
                                            conversionService.GetUnitAsString(OV.TsfocPlusTolDCustom));
                        excelRow.ElementAt(11).SetValueSafe("Minus " + (Row.checkbox("DisplayTSFOC+10Unit") == 2
                            ? conversionService.ConvertDouble(OV.TsfocPlusTolDCustom,
                                Load.TsfocPlusTolMaximumAdvantageous)
                            : Load.TsfocPlusTolMaximumAdvantageous) + " " +
                                            conversionService.GetUnitAsString(OV.TsfocPlusTolDCustom));
                        excelRow.ElementAt(12).SetValueSafe("Minus " + (Row.checkbox("DisplayTSFOC+15Unit") == 2
                            ? conversionService.ConvertDouble(OV.TsfocPlusTolDCustom,
                                Load.TsfocPlusTolMaximumAdvantageous)
                            : Load.TsfocPlusTolMaximumAdvantageous) + " " +
                                            conversionService.GetUnitAsString(OV.TsfocPlusTolDCustom));
                        excelRow.ElementAt(13).SetValueSafe("Minus " + (Row.checkbox("DisplayTSFOC+20Unit") == 2
                            ? conversionService.ConvertDouble(OV.TsfocPlusTolDCustom,
                                Load.TsfocPlusTolMaximumAdvantageous)
                            : Load.TsfocPlusTolMaximumAdvantageous) + " " +
                                            conversionService.GetUnitAsString(OV.TsfocPlusTolDCustom));
                        excelRow.ElementAt(14).SetValueSafe("Minus " + (Row.checkbox("DisplayTSFOC+CustomUnit") == 2
                            ? conversionService.ConvertDouble(OV.TsfocPlusTolDCustom,
                                Load.TsfocPlusTolMaximumAdvantageous)
                            : Load.TsfocPlusTolMaximumAdvantageous) + " " +
                                            conversionService.GetUnitAsString(OV.TsfocPlusTolDCustom));

                        // The converted value is appended straight after the colon, with no space,
                        // so the cell holds text.
                        excelRow.ElementAt(20).SetValueSafe("Water collecting tank pressure:" +
                                        conversionService.ConvertDouble(OV.ScavengeDrainTankPressure,
                                         SumUTILITY_WATER_COLLECTING_TANK_PRESSURE));
                        excelRow.ElementAt(21).SetValueSafe("Blower inlet air pressure (SAC inlet flange):" +
                                 conversionService.ConvertDouble(OV.RelativePressureAtBlowerInlet,
                                     SumUTILITY_BLOWER_INLET_AIR_PRESSURE_SAC_INLET_FLANGE));

                        // Element 96 gets the engine name again for every condition written.
                        excelRow.ElementAt(96).SetValueSafe(Engine.EngineName);
                    }

                    // Counts all loads of the mode, hidden ones too, plus 11, so a mode with two
                    // conditions of three loads each gives 17. Only the last mode written leaves
                    // its value, and with no visible load anywhere row stays 1.
                    row = mode.ConditionResults.SelectMany(c => c.LoadResults).Count() +
                          (12 - 1);
                }


                // With row 17 these are rows 46, 52 and 58 (17 + 71 - 42 = 46). Each gets the same
                // column 7 to column 6 ReplaceWith call as in the first pass.
                ws.GetCell(row + 71 - 42, 7).ReplaceWith(ws.Cell(row + 71 - 42, 6));
                ws.GetCell(row + 77 - 42, 7).ReplaceWith(ws.Cell(row + 77 - 42, 6));
                ws.GetCell(row + 83 - 42, 7).ReplaceWith(ws.Cell(row + 83 - 42, 6));

                //Take rows total
                for (int mcrRow = 1; mcrRow <= rowsDrawn; ++mcrRow)
                {
                    var resultRow = row + mcrRow;
                    ws.GetCell(resultRow, 1).Value = "";
                    ws.GetCell(resultRow, 5).Value = "";
                    ws.GetCell(resultRow, 6).Value = "";
                    ws.GetCell(resultRow, 7).Value = "";
                    ws.GetCell(resultRow, 8).Value = "";
                    ws.GetCell(resultRow, 20).Value = "";
                    ws.GetCell(resultRow, 21).Value = "";

                    ws.GetCell(resultRow, 40).Value = "";
                    ws.GetCell(resultRow, 41).Value = "";
                    ws.GetCell(resultRow, 42).Value = "";
                    ws.GetCell(resultRow, 43).Value = "";
                    ws.GetCell(resultRow, 44).Value = "";

                    ws.GetCell(resultRow, 71).Value = "";
                    ws.GetCell(resultRow, 74).Value = "";
                    ws.GetCell(resultRow, 77).Value = "";
                    ws.GetCell(resultRow, 80).Value = "";
                    ws.GetCell(resultRow, 140).Value = "";
                    ws.GetCell(resultRow, 142).Value = "";
                    ws.GetCell(resultRow, 143).Value = "";
                    ws.GetCell(resultRow, 163).Value = "";
                    ws.GetCell(resultRow, 164).Value = "";
                    ws.GetCell(resultRow, 168).Value = "";
                    ws.GetCell(resultRow, 169).Value = "";
                    ws.GetCell(resultRow, 170).Value = "";
                    ws.GetCell(resultRow, 171).Value = "";
                    ws.GetCell(resultRow, 172).Value = "";
                    ws.GetCell(resultRow, 173).Value = "";
                    ws.GetCell(resultRow, 174).Value = "";
                    ws.GetCell(resultRow, 175).Value = "";
                    ws.GetCell(resultRow, 176).Value = "";
                    ws.GetCell(resultRow, 177).Value = "";
                    ws.GetCell(resultRow, 178).Value = "";
                    ws.GetCell(resultRow, 179).Value = "";
                    ws.GetCell(resultRow, 180).Value = "";
                    ws.GetCell(resultRow, 181).Value = "";
                    ws.GetCell(resultRow, 182).Value = "";
                    ws.GetCell(resultRow, 183).Value = "";
                    ws.GetCell(resultRow, 194).Value = "";
                    ws.GetCell(resultRow, 195).Value = "";
                    ws.GetCell(resultRow, 196).Value = "";
                    ws.GetCell(resultRow, 197).Value = "";
                    ws.GetCell(resultRow, 198).Value = "";
                    ws.GetCell(resultRow, 199).Value = "";
                    ws.GetCell(resultRow, 200).Value = "";
                }
                return true;
            }
            catch (Exception Ex)
            {
                // The exception goes to Functions.ShowEception. Cells written before it stay, and
                // GetExcelFile still saves the workbook because it ignores the false returned.
                Functions.ShowEception(Ex);
                return false;
            }
        }
    }
}
