/*
 * Turns computed load results into diagram data. For each diagram of each engine mode in the
 * results' display data, it works out four axes, gives each performance data name an X and a Y
 * axis, and then samples each load result along that X axis into single-point curves. Axes are
 * stored in the diagram's AssignedAxes list, keyed by performance data name and direction. A new
 * axis whose key is already there widens the stored axis, which is then used instead, so ranges
 * grow over every matching condition pass. Axes must be assigned before sampling, because the
 * sampling loop looks them up by name.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;

using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Extensions;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.Display;

namespace GarneLio.GTD.BusinessLayer.Computation.ResultManagement
{
    /// <summary>
    /// Builds curve points and axis ranges for the result diagrams from the computed load results.
    /// The dynamic range checks read all results passed in, not only the diagrams.
    /// </summary>
    public class DisplayDataManager
    {
        public const char PerformanceNameSeparator = ',';
        private static readonly decimal[] ScalingFactors = { 2.0m, 2.5m, 2.0m };

        #region Public

        /// <summary>
        /// Curves and axes are added to the diagrams' existing lists and nothing is cleared first,
        /// so calling this twice on the same results adds every point again.
        /// </summary>
        public static void SetDisplayData(Results results)
        {
            foreach (Graphs4EngineMode graphs4EngineMode in results.DisplayData)
                SetupCurvesForEngineMode(graphs4EngineMode, results);
        }
        #endregion

        #region Private
        private static void SetupCurvesForEngineMode(Graphs4EngineMode graphs4EngineMode, Results resultrs)
        {
            foreach (MultiXyDiagram multiXyDiagram in graphs4EngineMode.Cur7)
                HandleMultiXyDiagramCurves(multiXyDiagram, graphs4EngineMode.PerformanceDataNames, resultrs);
        }

        private static void HandleMultiXyDiagramCurves(MultiXyDiagram multiXyDiagram, List<string> performanceDataNames, Results results)
        {
            String engineModeText = multiXyDiagram.EngineMode.GetDescription();

            // Modes and conditions are matched by comparing description texts. The axes are worked
            // out again for each matching condition result, and because they merge into the stored
            // axes, later passes can only widen the ranges.
            foreach (ModeResult modeResult in multiXyDiagram.ModeResults.Where(item => item.ModeName.GetDescription() == engineModeText))
                foreach (ConditionResult conditionResult in modeResult.ConditionResults.Where(item => item.ConditionType.GetDescription() == multiXyDiagram.CurrentCondition))
                {
                    //Calculate Axes
                    Axis firstXAxis = RetrieveXAxis(multiXyDiagram, multiXyDiagram.FirstXAxisPerformanceDataName, AgeCondition.None, string.Empty, results);
                    Axis secondXAxis = RetrieveXAxis(multiXyDiagram, multiXyDiagram.SecondXAxisPerformanceDataName, AgeCondition.None, string.Empty, results);
                    // Each Y axis records the name of the X axis it is drawn against; the X axes
                    // must therefore be retrieved first.
                    Axis firstYAxis = RetrieveYAxis(multiXyDiagram, multiXyDiagram.FirstYAxisPerformanceDataName, AgeCondition.None, firstXAxis.PerformanceDataName, results);
                    Axis secondYAxis = RetrieveYAxis(multiXyDiagram, multiXyDiagram.SecondYAxisPerformanceDataName, AgeCondition.None, secondXAxis.PerformanceDataName, results);
                    // Must run before the loop below, whose First lookups throw if a name has no X
                    // or Y axis; this call guarantees both for every name in the list.
                    AssignAxesToCurves(firstXAxis, secondXAxis, firstYAxis, secondYAxis, performanceDataNames, multiXyDiagram);

                    foreach (string performanceDataName in performanceDataNames)
                    {
                        Axis equivalentXAxis = multiXyDiagram.AssignedAxes.First(item => item.PerformanceDataName == performanceDataName && item.AxisDirection == AxisDirection.X);
                        Axis equivalentYAxis = multiXyDiagram.AssignedAxes.First(item => item.PerformanceDataName == performanceDataName && item.AxisDirection == AxisDirection.Y);

                        foreach (LoadResult loadResult in conditionResult.LoadResults)
                        {
                            double step;

                            decimal scalingFactor;
                            switch (equivalentXAxis.PerformanceDataName)
                            {
                                case PerformanceData.PaacCurve:
                                    scalingFactor = ScalingFactors[0];
                                    break;
                                case PerformanceData.PebtCurve:
                                    scalingFactor = ScalingFactors[1];
                                    break;
                                default:
                                    scalingFactor = ScalingFactors[2];
                                    break;
                            }

                            step = Convert.ToDouble((Convert.ToDecimal(equivalentXAxis.MaxValue) - Convert.ToDecimal(equivalentXAxis.MinValue)) * scalingFactor);
                            // Every sampled x becomes its own Curve holding one point, tagged with
                            // the diagram's engine mode and the condition. A diagram therefore
                            // gets one curve per name, load result and x value.
                            foreach (double x in RetrieveXValues(equivalentXAxis, loadResult))
                            {
                                double yValue = loadResult.ReadPerformanceData(x, equivalentYAxis.PerformanceDataName);
                                multiXyDiagram.Curves.Add(new Curve(equivalentXAxis.PerformanceDataName, equivalentYAxis.PerformanceDataName)
                                {
                                    Points = new Dictionary<double, double>
                                    {
                                        {
                                            x, yValue
                                        }
                                    },
                                    EngineMode = multiXyDiagram.EngineMode,
                                    Condition = conditionResult.ConditionType
                                });
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// Returns the stored axis for the name whenever one exists, not the new one, so callers
        /// always hold the shared instance that later passes keep widening.
        /// </summary>
        private static Axis RetrieveYAxis(MultiXyDiagram multiXyDiagram, string yAxisPerformanceDataName, AgeCondition ageCondition, string xAxisPerformanceDataName, Results results)
        {
            Axis yAxis = new Axis(yAxisPerformanceDataName, AxisDirection.Y, xAxisPerformanceDataName);

            if (yAxis.RangeType == YAxisRangeType.Dynamic)
                CheckYAxis(yAxis, multiXyDiagram.EngineMode.GetDescription(), multiXyDiagram.CurrentCondition, multiXyDiagram.FirstXAxisScalingPerformanceDataName, ageCondition, results);

            // When the key is already present, the fresh axis is only used to widen the stored one
            // and is then dropped.
            if (!multiXyDiagram.AssignedAxes.Any(item => item.PerformanceDataName == yAxisPerformanceDataName && item.AxisDirection == AxisDirection.Y))
                multiXyDiagram.AssignedAxes.Add(yAxis);
            else
            {
                Axis assignedYAxis = multiXyDiagram.AssignedAxes.First(item => item.PerformanceDataName == yAxisPerformanceDataName && item.AxisDirection == AxisDirection.Y);
                ExtendByOtherAxis(assignedYAxis, yAxis);
                yAxis = assignedYAxis;
            }

            return yAxis;
        }

        /// <summary>
        /// Only dynamic X axes are widened by the load values of the diagram's own engine mode;
        /// other range types keep the range the Axis constructor gives them.
        /// </summary>
        private static Axis RetrieveXAxis(MultiXyDiagram multiXyDiagram, string xAxisPerformanceDataName, AgeCondition ageCondition, string xAxisScalingPerformanceDataName, Results results)
        {
            Axis xAxis = new Axis(xAxisPerformanceDataName);
            if ((XAxisRangeType)xAxis.RangeType == XAxisRangeType.Dynamic)
                CheckXAxis(xAxis, multiXyDiagram.EngineMode.GetDescription(), multiXyDiagram.CurrentCondition, xAxisScalingPerformanceDataName, ageCondition, results);

            if (!multiXyDiagram.AssignedAxes.Any(item => item.PerformanceDataName == xAxis.PerformanceDataName && item.AxisDirection == AxisDirection.X))
                multiXyDiagram.AssignedAxes.Add(xAxis);
            else
            {
                Axis assignedXAxis = multiXyDiagram.AssignedAxes.First(item => item.PerformanceDataName == xAxisPerformanceDataName && item.AxisDirection == AxisDirection.X);
                ExtendByOtherAxis(assignedXAxis, xAxis);
                xAxis = assignedXAxis;
            }

            return xAxis;
        }

        /// <summary>
        /// Unlike CheckXAxis, this reads neither the engine mode text nor the scaling name. It
        /// takes the first condition result of the matching type from any mode in the results.
        /// </summary>
        private static void CheckYAxis(Axis axis, String engineModeText, String condition, string xAxisPerformanceDataName, AgeCondition ageCondition, Results results)
        {
            List<ConditionResult> conditionResult = results.ModeResults.SelectMany(item => item.ConditionResults).Where(item => item.ConditionType.GetDescription() == condition).ToList();
            if (conditionResult.Count > 0)
            {
                // The axis is widened by the loads' values of its performance data.
                foreach (LoadResult loadResult in conditionResult[0].LoadResults)
                    CheckY(loadResult.GetValueInUnitByName(axis.PerformanceDataName), axis);
            }
        }

        /// <summary>
        /// Moves at most one bound and marks it as no longer fixed. Example: an axis at 10..20
        /// becomes 5..20 for y = 5 and 10..25 for y = 25, and is left unchanged for y = 15.
        /// </summary>
        private static bool CheckY(double y, Axis axis)
        {
            if (y < axis.MinValue)
            {
                axis.MinValue = y;
                axis.MinValueFixed = false;
                return true;
            }
            if (y > axis.MaxValue)
            {
                axis.MaxValue = y;
                axis.MaxValueFixed = false;
                return true;
            }
            return false;
        }

        private static void CheckXAxis(Axis xAxis, String engineModeText, String condition, string xAxisScalingPerformanceDataName, AgeCondition ageCondition, Results results)
        {
            List<ModeResult> modeResult = results.ModeResults.Where(item => item.ModeName.GetDescription() == engineModeText).ToList();
            if (modeResult.Count > 0)
            {
                List<ConditionResult> conditionResult = modeResult[0].ConditionResults.Where(item => item.ConditionType.GetDescription() == condition).ToList();
                if (conditionResult.Count > 0)
                {
                    foreach (LoadResult loadResult in conditionResult[0].LoadResults)
                        CheckValue(loadResult.GetValueInUnitByName(xAxis.PerformanceDataName), LoadResult.GetPerformanceDataByName(xAxisScalingPerformanceDataName), ageCondition, xAxis);
                }
            }
            else
            {
                // An unknown engine mode stops the whole display set-up. A known mode without the
                // condition leaves the axis as it is.
                throw new NullReferenceException("No engine mode found");
            }
        }

        /// <summary>
        /// Moves at most one bound per call, and the minimum test comes first. With no age condition
        /// (None), the minimum also takes any value from axisScalingValue up to 300, even
        /// one above the current minimum.
        /// </summary>
        private static bool CheckValue(double value, double axisScalingValue, AgeCondition ageCondition, Axis axis)
        {
            var newMinValue = value;
            var newMaxValue = value;
            if (newMinValue < axis.MinValue || (ageCondition == AgeCondition.None && newMinValue >= axisScalingValue && newMinValue <= 300))
            {
                axis.MinValue = newMinValue;
                return true;
            }

            // Example: with axisScalingValue 40, age condition None and an axis at 10..100, a
            // value of 50 sets the minimum to 50, while 350 fails the minimum test and sets the
            // maximum to 350. Unlike CheckY, the fixed flags are left alone.
            if (newMaxValue > axis.MaxValue || (ageCondition == AgeCondition.None && newMaxValue >= axisScalingValue && newMaxValue <= 300))
            {
                axis.MaxValue = newMaxValue;
                return true;
            }

            return false;
        }


        /// <summary>
        /// Gives every performance data name an X and a Y axis: the names of the two Y axes keep
        /// their axis pair, any other name is drawn on the first pair. The axes are assigned under
        /// the name, with the range of the axis they stand for.
        /// </summary>
        private static void AssignAxesToCurves(Axis firstXAxis, Axis secondXAxis, Axis firstYAxis, Axis secondYAxis, List<string> performanceDataNames, MultiXyDiagram multiXyDiagram)
        {
            foreach (string performanceDataName in performanceDataNames)
            {
                bool second = performanceDataName == secondYAxis.PerformanceDataName;
                foreach (Axis axis in new[] { second ? secondXAxis : firstXAxis, second ? secondYAxis : firstYAxis })
                {
                    // An entry already stored under this name and direction is kept as it is, so
                    // copies made on an earlier condition pass keep the range they had then.
                    if (multiXyDiagram.AssignedAxes.Any(item => item.PerformanceDataName == performanceDataName && item.AxisDirection == axis.AxisDirection))
                        continue;
                    Axis assigned = new Axis(performanceDataName, axis.AxisDirection, axis.XAxisPerformanceDataName) { MinValue = axis.MinValue, MaxValue = axis.MaxValue };
                    multiXyDiagram.AssignedAxes.Add(assigned);
                }
            }
        }

        /// <summary>
        /// Makes axis the union of both ranges. For example, 0..50 extended by 10..80 gives 0..80.
        /// </summary>
        private static void ExtendByOtherAxis(Axis axis, Axis otherAxis)
        {
            if (otherAxis.MinValue < axis.MinValue)
                axis.MinValue = otherAxis.MinValue;
            if (otherAxis.MaxValue > axis.MaxValue)
                axis.MaxValue = otherAxis.MaxValue;
        }

        /// <summary>
        /// Counts the characters of the rounded-up number in invariant culture. For example, 3.2
        /// rounds up to 4 and gives 1, and 123.4 rounds up to 124 and gives 3.
        /// </summary>
        private static int BaseInRangeFromUInt32(double number)
        {
            return (int)Math.Ceiling(number).ToString(CultureInfo.InvariantCulture).Length;
        }

        /// <summary>
        /// Yields x values spaced a thirtieth of the axis span apart, covering one extra step
        /// beyond each end. Example: for an axis at 250..550, the step is 10 and the range is
        /// 240..560. The power is 100, so the start is 2 × 100 = 200, and the values run 200, 210
        /// and so on up to 560.
        /// </summary>
        private static IEnumerable<double> RetrieveXValues(Axis axis, LoadResult loadResult)
        {
            double step = Math.Abs(axis.MaxValue - axis.MinValue) / 30;
            double minValue = axis.MinValue - step;
            double maxValue = axis.MaxValue + step;

            //rounded down to the lowest number inside the range
            double power = Math.Pow(10, BaseInRangeFromUInt32(step));
            double x = ((uint)(minValue / power)) * power;

            while (x <= maxValue)
            {
                yield return x;

                // Values are produced lazily, so each pass of the caller's foreach runs this loop
                // again.
                x += step;
            }
        }
        #endregion
    }
}
