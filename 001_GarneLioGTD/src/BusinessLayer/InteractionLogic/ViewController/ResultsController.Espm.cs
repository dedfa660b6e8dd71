using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.Input.DbHandler;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// The ESPM test outputs of the ResultsController. They are written against an input model with
    /// ESPM flags, turbocharger modes and an ESPM data export that this program does not have, so
    /// this part is not built (see README).
    /// </summary>
    public sealed partial class ResultsController
    {
        /// <summary>
        /// Generates the ESPM test output.
        /// </summary>
        /// <param name="ratingFieldPoints">The rating field points.</param>
        /// <param name="partloads">The part loads.</param>
        /// <param name="mode">The mode.</param>
        /// <param name="conditionType">Type of the condition.</param>
        /// <param name="filePath">The file path.</param>
        /// <param name="inputSelection">The input selection.</param>
        /// <param name="useOriginalPoints">if set to <c>true</c> [use original points].</param>
        public void GenerateEspmTestOutput(ObservableCollection<RatingFieldPoint> ratingFieldPoints, List<double> partloads,
            EngineMode mode, ConditionType conditionType, string filePath, IInputSelection inputSelection, bool useOriginalPoints)
        {
            // Works on the copy from DeepCopy, so the mode flags set below are not written to the
            // caller's selection.
            var inputSelectionEspm = inputSelection.DeepCopy();
            // These three are switched off for every test output, whatever the mode.
            inputSelectionEspm.EspmSelected = false;
            inputSelectionEspm.ScavAirInCooler = false;
            inputSelectionEspm.CharAirInCooler = false;
            // Every mode sets all five flags and the exhaust temperature limit. Only TcAuxMax and
            // TcAuxPtoMax raise the limit from 350 to 520 °C and set EspmOnlyMaxExhaustTemp.
            switch (mode)
            {
                case EngineMode.Tc:
                // Modes without their own case get the plain Tc settings.
                default:
                    inputSelectionEspm.PtoSelected = false;
                    inputSelectionEspm.HighLowCtrlAtPtoSelected = false;
                    inputSelectionEspm.Auxblowers = false;
                    inputSelectionEspm.EspmOnlyMaxExhaustTemp = false;
                    inputSelectionEspm.EspmIgnoreRestrictedAreaPoints = false;
                    inputSelectionEspm.MaxExhaustGasTemperature = new Pressure { Value = 350, Unit = Unit.Celsius };
                    break;
                // PTO modes differ from their Max variants only in HighLowCtrlAtPtoSelected: on
                // for the base mode, off for Max.
                case EngineMode.TcPto:
                    inputSelectionEspm.PtoSelected = true;
                    inputSelectionEspm.HighLowCtrlAtPtoSelected = true;
                    inputSelectionEspm.Auxblowers = false;
                    inputSelectionEspm.EspmOnlyMaxExhaustTemp = false;
                    inputSelectionEspm.EspmIgnoreRestrictedAreaPoints = false;
                    inputSelectionEspm.MaxExhaustGasTemperature = new Pressure { Value = 350, Unit = Unit.Celsius };
                    break;
                case EngineMode.TcPtoMax:
                    inputSelectionEspm.PtoSelected = true;
                    inputSelectionEspm.HighLowCtrlAtPtoSelected = false;
                    inputSelectionEspm.Auxblowers = false;
                    inputSelectionEspm.EspmOnlyMaxExhaustTemp = false;
                    inputSelectionEspm.EspmIgnoreRestrictedAreaPoints = false;
                    inputSelectionEspm.MaxExhaustGasTemperature = new Pressure { Value = 350, Unit = Unit.Celsius };
                    break;
                case EngineMode.TcAux:
                    inputSelectionEspm.PtoSelected = false;
                    inputSelectionEspm.HighLowCtrlAtPtoSelected = false;
                    inputSelectionEspm.Auxblowers = true;
                    inputSelectionEspm.EspmOnlyMaxExhaustTemp = false;
                    inputSelectionEspm.EspmIgnoreRestrictedAreaPoints = false;
                    inputSelectionEspm.MaxExhaustGasTemperature = new Pressure { Value = 350, Unit = Unit.Celsius };
                    break;
                case EngineMode.TcAuxMax:
                    inputSelectionEspm.PtoSelected = false;
                    inputSelectionEspm.HighLowCtrlAtPtoSelected = false;
                    inputSelectionEspm.Auxblowers = true;
                    inputSelectionEspm.EspmOnlyMaxExhaustTemp = true;
                    inputSelectionEspm.EspmIgnoreRestrictedAreaPoints = false;
                    inputSelectionEspm.MaxExhaustGasTemperature = new Pressure { Value = 520, Unit = Unit.Celsius };
                    break;
                case EngineMode.TcAuxPto:
                    inputSelectionEspm.PtoSelected = true;
                    inputSelectionEspm.HighLowCtrlAtPtoSelected = true;
                    inputSelectionEspm.Auxblowers = true;
                    inputSelectionEspm.EspmOnlyMaxExhaustTemp = false;
                    inputSelectionEspm.EspmIgnoreRestrictedAreaPoints = false;
                    inputSelectionEspm.MaxExhaustGasTemperature = new Pressure { Value = 350, Unit = Unit.Celsius };
                    break;
                case EngineMode.TcAuxPtoMax:
                    inputSelectionEspm.PtoSelected = true;
                    inputSelectionEspm.HighLowCtrlAtPtoSelected = false;
                    inputSelectionEspm.Auxblowers = true;
                    inputSelectionEspm.EspmOnlyMaxExhaustTemp = true;
                    inputSelectionEspm.EspmIgnoreRestrictedAreaPoints = false;
                    inputSelectionEspm.MaxExhaustGasTemperature = new Pressure { Value = 520, Unit = Unit.Celsius };
                    break;
            }

            // The same copy is reused for every point; speed and mean effective pressure are
            // overwritten each pass. An empty collection writes no file.
            foreach (var ratingPoint in ratingFieldPoints)
            {
                inputSelectionEspm.Speed = new Speed { Unit = Unit.RevolutionsPerMinute, Value = ratingPoint.Speed };
                // Speed is always in rpm, while mean effective pressure takes its unit from _unit.
                inputSelectionEspm.MeanEffPressure = new Pressure { Unit = _unit.MeanEffPressureUnitType, Value = ratingPoint.MeanEffectivePressure };
                // Ambient condition
                inputSelectionEspm.AmbientCondition = conditionType;
                // Partloads
                if (partloads.Count > 1)
                {
                    // slow down expanded point: multiple test outputs {0 - 100] %
                    WriteEspmFile(partloads, inputSelectionEspm, useOriginalPoints, filePath);
                }
                else
                {
                    // slow down main point: one test output
                    WriteEspmFile(null, inputSelectionEspm, useOriginalPoints, filePath);
                }
            }
        }

        /// <summary>
        /// Generates the complete output.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="condition">The condition.</param>
        public void GenerateCompleteOutput(string filePath, ConditionType condition)
        {
            // When condition is the enum's default value, both ISO and tropical conditions are
            // exported instead of that single value.
            var conditionTypes = new[] { condition };
            if (condition == default(ConditionType))
                conditionTypes = new[] { ConditionType.IsoCondition, ConditionType.TropicalCondition };

            // One workbook per handled mode and condition, e.g. seven handled modes times two
            // conditions gives 14 runs and 14 files.
            var engineModes = Enum.GetValues(typeof(EngineMode)).Cast<EngineMode>();
            foreach (var engineMode in engineModes)
            {
                foreach (var conditionType in conditionTypes)
                {
                    // A new input selection per run keeps flags set for the previous mode out of
                    // this one.
                    var inputSelection = InputProvider.CreateInputSelection();
                    // The name is filePath + designation + mode + condition without spaces +
                    // .xlsx, e.g. folder\ + designation + "TcPto" + "IsoCondition" + ".xlsx".
                    // filePath is joined without a separator, so it must end in one.
                    var selectedFilter = filePath + inputSelection.ProjectGuideIdentification.Designation;
                    const string ending = ".xlsx";
                    var match = selectedFilter + engineMode + conditionType.ToString().Replace(" ", "") + ending;
                    inputSelection.AmbientCondition = conditionType;
                    // Only the PTO, high/low control and aux blower flags are set; the exhaust
                    // temperature limit and EspmOnlyMaxExhaustTemp keep their values from the
                    // input selection.
                    switch (engineMode)
                    {
                        case EngineMode.Tc:
                            inputSelection.PtoSelected = false;
                            inputSelection.HighLowCtrlAtPtoSelected = false;
                            inputSelection.Auxblowers = false;
                            break;
                        case EngineMode.TcPto:
                            inputSelection.PtoSelected = true;
                            inputSelection.HighLowCtrlAtPtoSelected = true;
                            inputSelection.Auxblowers = false;
                            break;
                        case EngineMode.TcPtoMax:
                            inputSelection.PtoSelected = true;
                            inputSelection.HighLowCtrlAtPtoSelected = false;
                            inputSelection.Auxblowers = false;
                            break;
                        case EngineMode.TcAux:
                            inputSelection.PtoSelected = false;
                            inputSelection.HighLowCtrlAtPtoSelected = false;
                            inputSelection.Auxblowers = true;
                            break;
                        // TcAuxMax gets the same flags as TcAux in this export.
                        case EngineMode.TcAuxMax:
                            inputSelection.PtoSelected = false;
                            inputSelection.HighLowCtrlAtPtoSelected = false;
                            inputSelection.Auxblowers = true;
                            break;
                        case EngineMode.TcAuxPto:
                            inputSelection.PtoSelected = true;
                            inputSelection.HighLowCtrlAtPtoSelected = true;
                            inputSelection.Auxblowers = true;
                            break;
                        case EngineMode.TcAuxPtoMax:
                            inputSelection.PtoSelected = true;
                            inputSelection.HighLowCtrlAtPtoSelected = false;
                            inputSelection.Auxblowers = true;
                            break;
                        // Enum values not listed above produce no file.
                        default:
                            continue;
                    }

                    // Results is overwritten on each pass and the export request is raised right
                    // after, while Results still holds this run; after the loops it holds the last
                    // mode and condition.
                    Results = new Engine(inputSelection).StartCalculation();
                    // Passing false makes OpenFileAfterExport false for every generated workbook.
                    ExportResultsToXlsx(match, false);
                }
            }
        }
    }
}
