/*
 * Fits performance data to a load limit and computes the lower load limit of engines with CPP.
 * LimitLoads walks every data set of every list and requires its MaximumContinuousRating to lie on
 * the allowed side of the limit. It then replaces each other result with one interpolated over the
 * whole list at that rating. CppLowerLoadLimit reads the HFO CPP rating field and returns a limit
 * scaled by the field's full-load coefficient, never below the field's zero-load line.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Units;

namespace GarneLio.GTD.BusinessLayer.Computation.Corrections
{
    /// <summary>
    /// Load limiter.
    /// </summary>
    public sealed class LoadLimiter
    {
        /// <summary>
        /// Limits loads.
        /// </summary>
        /// <param name="performanceDataDict">Performance data dictionary.</param>
        /// <param name="loadLimit">Load limit.</param>
        /// <param name="limitLoadsBelow">Value indicating whether to only limit loads below.</param>
        public static void LimitLoads(Dictionary<EngineModeItem, List<PerformanceData>> performanceDataDict, double loadLimit, bool limitLoadsBelow = true)
        {
            foreach (EngineModeItem engineModeItem in performanceDataDict.Keys)
            {
                List<PerformanceData> loadDataList = performanceDataDict[engineModeItem];
                foreach (PerformanceData loadData in loadDataList)
                {
                    foreach (ResultSet loadDataResult in loadData.DataSetList)
                    {
                        // The data set's MaximumContinuousRating is the x value for every
                        // interpolation below.
                        double power = loadDataResult.Data[ResultValue.MaximumContinuousRating].Value;

                        // With limitLoadsBelow true every rating must be at or below loadLimit;
                        // otherwise it must be at or above it. For example, a limit of 50 and a
                        // rating of 60 throws, with the entry's position in its list in the
                        // message.
                        if ((limitLoadsBelow ? power <= loadLimit : power >= loadLimit) == false)
                        {
                            throw new NoNullAllowedException("Invalid value for loadData at item: " + performanceDataDict[engineModeItem].IndexOf(loadData).ToString());
                        }

                        // The keys are copied with ToList because values are reassigned while
                        // looping.
                        foreach (ResultValue property in loadDataResult.Data.Keys.ToList())
                        {
                            switch (property)
                            {
                                case ResultValue.MaximumContinuousRating:
                                    // continue moves on to the next key, so the rating itself is
                                    // kept.
                                    continue;
                                // Interpolates over the whole loadDataList of this engine mode at
                                // the data set's rating.
                                default: loadDataResult.Data[property] = LoadRatingFields.Interpolate(loadDataList, property, new ValueWithUnit(power)); break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Computes CPP lower load limit for engines equipped with CPP.
        /// </summary>
        /// <param name="engineType">Engine type.</param>
        /// <param name="cmcrSpeed">CMCR speed.</param>
        /// <param name="cmcrPower">CMCR power.</param>
        public static double CppLowerLoadLimit(EngineType engineType, ValueWithUnit cmcrSpeed, ValueWithUnit cmcrPower)
        {
            RatingFieldModel ratingFieldModel = new RatingFieldModel(engineType, FuelType.HFO, ResultValue.ShaftPowerCorr, EngineMode.Cpp);
            RatingFieldPointList ratingFieldPointList = ratingFieldModel.GetFieldPoints();

            // Without field points there is no CPP field, and NaN is returned instead of a limit.
            if (ratingFieldPointList.Count == 0) return double.NaN;

            // Single needs exactly one point with Y 100 and Limit 0, and the next line exactly one
            // with Y 0 and Limit 0, or it throws; the descending order does not change which point
            // matches.
            var maxPointCoefficient = ratingFieldPointList.OrderByDescending(item => item.X).Single(item => item.Y == 100 && item.Limit == 0).X;
            var minPointCoefficient = ratingFieldPointList.OrderByDescending(item => item.X).Single(item => item.Y == 0 && item.Limit == 0).X;

            // The limit is read at the CMCR speed on the line of the CMCR power scaled by the
            // Y=100 coefficient, then divided by that coefficient.
            double loadLimit = Interpolator.GetY(
                ratingFieldPointList,
                ResultValue.RpmR1Corr,
                new ValueWithUnit(cmcrSpeed.ConvertToUnit(UnitsOfMeasure.Rpm), UnitsOfMeasure.Rpm),
                ResultValue.PowerZ6r1Corr,
                maxPointCoefficient * cmcrPower.ConvertToUnit(UnitsOfMeasure.Kilowatt),
                ResultValue.ShaftPowerCorr,
                new ValueWithUnit(cmcrPower.ConvertToUnit(UnitsOfMeasure.Kilowatt), UnitsOfMeasure.Kilowatt),
                out _,
                out _);

            // Example: a raw limit of 55 with a coefficient of 1.1 gives 50.
            loadLimit /= maxPointCoefficient;
            double minValue = Interpolator.GetY(ratingFieldPointList, ResultValue.RpmR1Corr, new ValueWithUnit(cmcrSpeed.ConvertToUnit(UnitsOfMeasure.Rpm), UnitsOfMeasure.Rpm), ResultValue.PowerZ6r1Corr, minPointCoefficient * cmcrPower.ConvertToUnit(UnitsOfMeasure.Kilowatt), ResultValue.ShaftPowerCorr);
            // The zero-load value is scaled by the same full-load coefficient: a raw 44 gives 40,
            // and the larger of 50 and 40, here 50, is returned.
            minValue /= maxPointCoefficient;
            loadLimit = (loadLimit >= minValue) ? loadLimit : minValue;

            return loadLimit;
        }

        /// <summary>
        /// Interpolates between the given values.
        /// </summary>
        /// <returns>Value of interpolation.</returns>
        private static double Interpolate(double a, double b, double c)
        {
            return a + (b - a) * (b - c) / (b - c);
        }
    }
}
