/*
 * Assembles reference performance data for an engine selection. The main reader fetches R1 and R3
 * full-load data and looks up R2, falling back to R3 when R2 is missing, is incompatible with R1,
 * or the mode or engine flags call for it; it returns the sets in a fixed order. R100 comes from a
 * user-defined full-load source or a part-load source. The private helpers build R2 curve points,
 * map part-load power percentages per point, copy R100 system settings onto R1, and convert
 * part-load power bases to percent of MDorMCR while dropping duplicate 100% entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.DataAccessLayer;
using GarneLio.GTD.Common;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.DataObjects.Performance;
using GarneLio.GTD.Common.Extensions;


namespace GarneLio.GTD.BusinessLayer.Computation.ReferenceCondition
{
    public static partial class ReferenceReader
    {
        public static List<PerformanceData> GetReferencePerformanceData(IInputSelection inputSelection, RepositoryPool repositoryPool, EngineModeItem engineModeItem, bool showAdminMessages)
        {
            // R3
            PerformanceData Rc3 = FullLoad_R3_Provider.GetR3_FullLoad(inputSelection, repositoryPool);
            // R1
            PerformanceData Rc1 = LoadR1PerformanceData(inputSelection, engineModeItem, repositoryPool);

            // R1 and R3 are both required. If either is null the result is an empty list rather
            // than a list with nulls, so callers must check its count.
            if (Rc1 != null && Rc3 != null)
            {
                // R2
                PerformanceData Rc2 = GetRc2Reference(inputSelection, engineModeItem, repositoryPool);
                // R3 replaces R2 when R2 is missing or incompatible with R1, and also for SFOCMode
                // and for the MEGI2SRC and MELGIC2SRC engine rows.
                if ((Rc2 == null) || (!Rc2.IsCompatibleWith(Rc1)))
                    Rc2 = Rc3;
                else if ((engineModeItem is SFOCMode) || (inputSelection.EngineBestMatch.Row.IsMEGI2SRC) || (inputSelection.EngineBestMatch.Row.IsMELGIC2SRC))
                    Rc2 = Rc3;

                // Fixed order R1, R2, R3 with a null fourth slot; R2 may be the same object as R3.
                var rc12c3100combination = new List<PerformanceData> { Rc1, Rc2, Rc3, null };
                return rc12c3100combination;
            }
            else
            {
                return new List<PerformanceData>();
            }
        }

        public static PerformanceData GetReferencePerformanceData100(IInputSelection inputSelection, RepositoryPool repositoryPool, EngineModeItem engineModeItem, bool isSpecialTcRef)
        {
            PerformanceData R100 = null;
            // The user-defined full load is checked first; if neither condition holds, the result
            // is null.
            if (IsFullLoad_UserDefinedReference(inputSelection))
            {
                R100 = FullLoad_R100_Provider.GetR100_Full_UserDefinedReference(inputSelection, repositoryPool);
            }
            else if (IsPartLoad_Reference100(inputSelection))
            {
                R100 = R100_PartLoad.LoadR100PerformanceData(inputSelection, repositoryPool, engineModeItem, isSpecialTcRef);
            }
            return R100;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PerformanceData LoadR1PerformanceData(IInputSelection inputSelection, EngineModeItem engineModeItem, RepositoryPool repositoryPool, bool isSpecialTcRef = false)
        {
            return FullLoad_R1_Provider.GetR1_FullLoad(repositoryPool, inputSelection, engineModeItem, isSpecialTcRef);
        }

        public static PerformanceData InterpolatePerformanceData(IInputSelection inputSelection, EngineModeItem engineModeItem, RepositoryPool repositoryPool, bool isSpecialTcRef = false)
        {
            return PerformanceData_Interpolation.Interpolate(inputSelection, engineModeItem, repositoryPool, isSpecialTcRef);
        }

        #region R2 Interpolation from R1 and R3

        private static Dictionary<PerformanceType, List<CurvePoint>> GetR2FullLoadCurvePoint(IInputSelection inputSelection, EngineModeItem engineModeItem, RepositoryPool repositoryPool)
        {
            var r2FullLoadCurvePoint = new Dictionary<PerformanceType, List<CurvePoint>>();
            // The R2 load is keyed on the selected MEGI option and the mode's load type and
            // category; the matching reference row's id drives the filling of the dictionary.
            Load r2Load = new Load(inputSelection.SelectedMEGI, engineModeItem.LoadType, engineModeItem.LoadCategory);
            LoadReferencesRow row = repositoryPool.LoadReferencesRepository.GetLoadReference(r2Load);
            FillFullLoadCurvePointForR2(inputSelection, row.IdLoadReferences, repositoryPool, r2FullLoadCurvePoint);
            return r2FullLoadCurvePoint;
        }

        private static Dictionary<double, Dictionary<Point, double>> GetR2_TCandRating_Percent_PartLoadPower(Dictionary<Point, List<PartLoadCurve>> r2PartLoadCurves)
        {
            var r2PartLoadPower = new Dictionary<double, Dictionary<Point, double>>();
            foreach (KeyValuePair<Point, List<PartLoadCurve>> r2PartLoadCurvesPair in r2PartLoadCurves)
            {
                var partLoadPowerBaseList = new List<double>();
                Point p = r2PartLoadCurvesPair.Key;
                foreach (PartLoadCurve partLoadCurve in r2PartLoadCurvesPair.Value)
                {
                    // partLoadPowerBaseList is created per point, not per curve, so X values
                    // accumulate over all curves of that point. The edge-point exclusion uses only
                    // the current curve's edge points.
                    partLoadCurve.PartLoadCurvePoints.ForEach(x => partLoadPowerBaseList.Add(x.X));
                    var edgePointPartLoadPower = new List<double>();
                    partLoadCurve.EdgePoints.ForEach(x => edgePointPartLoadPower.Add(x.X));
                    double partLoadPowerBase = partLoadCurve.PartLoadCurvePoints[0].X;
                    // Keeps the X values that are exact multiples of the curve's first X. Example:
                    // X values 25, 50, 75, 100 with edge point 100 and base 25 map 25, 50 and 75
                    // to this point with base 25. With a base of 0 the remainder is NaN, so
                    // nothing is kept.
                    foreach (double powerPercent in partLoadPowerBaseList.Except(edgePointPartLoadPower)
                        .Where(partLoad => partLoad % partLoadPowerBase == 0)
                        .ToList())
                    {
                        // For a repeated percentage and point, the first base added stays.
                        if (!r2PartLoadPower.ContainsKey(powerPercent))
                            r2PartLoadPower.Add(powerPercent, new Dictionary<Point, double>());
                        if (!r2PartLoadPower[powerPercent].ContainsKey(p))
                            r2PartLoadPower[powerPercent].Add(p, partLoadPowerBase);
                    }
                }
            }
            return r2PartLoadPower;
        }

        #endregion

        #region private methods

        private static PerformanceData ApplyR100Settings(PerformanceData r100, PerformanceData r1)
        {
            // Mutates and returns r1. The part-load base is taken only when R100's is nonzero,
            // while the four system names, the drive codes and the load are always overwritten.
            if (r100.PartLoadPowerBase != 0)
                r1.PartLoadPowerBase = r100.PartLoadPowerBase;
            r1.FuelOilSystem.Name = r100.FuelOilSystem.Name;
            r1.FuelOilSystem.DriveCode = r100.FuelOilSystem.DriveCode;
            r1.LubOilSystem.Name = r100.LubOilSystem.Name;
            r1.LubOilSystem.DriveCode = r100.LubOilSystem.DriveCode;
            r1.CylinderLubOilSystem.Name = r100.CylinderLubOilSystem.Name;
            r1.CylinderLubOilSystem.DriveCode = r100.CylinderLubOilSystem.DriveCode;
            r1.FluidPower.Name = r100.FluidPower.Name;
            r1.FluidPower.DriveCode = r100.FluidPower.DriveCode;
            r1.Load = r100.Load;
            return r1;
        }

        private static List<PerformanceData> NormalizePartLoadPowerBase(IEnumerable<PerformanceData> performanceDataItems, IInputSelection inputSelection)
        {
            var performanceDataList = new List<PerformanceData>();
            var i = 0;
            foreach (PerformanceData performanceData in performanceDataItems)
            {
                // Converts to percent of MDorMCR in place, rounded to one decimal: 8400 with
                // MDorMCR 12000 becomes 70.0.
                performanceData.PartLoadPowerBase = (performanceData.PartLoadPowerBase * 100) / inputSelection.EngineBestMatch.Row.MDorMCR;
                performanceData.PartLoadPowerBase = Math.Round(performanceData.PartLoadPowerBase, 1);
                // Only the first entry at 100 is kept; once i reaches 1, every later 100 entry is
                // dropped.
                if (performanceData.PartLoadPowerBase == 100)
                {
                    if (i == 1)
                        continue;
                    else
                        i++;
                }
                performanceDataList.Add(performanceData);
            }
            var j = 0;
            foreach (PerformanceData performanceData in performanceDataList)
            {
                // j counts 100 entries. IsLastData becomes true only when that count equals the
                // list size; other entries are set false, and a 100 entry failing that test keeps
                // its existing flag.
                if (performanceData.PartLoadPowerBase == 100)
                {
                    j++;
                    if (j == performanceDataList.Count)
                        performanceData.IsLastData = true;
                }
                else
                {
                    performanceData.IsLastData = false;
                }
            }
            return performanceDataList;
        }

        /// <summary>
        /// Lazy iterator: the in-place rescaling runs only as items are enumerated, and enumerating
        /// again rescales the same objects again.
        /// </summary>
        private static IEnumerable<PerformanceData> RoundPartLoadPowerBase(IEnumerable<PerformanceData> performanceDataItems, IInputSelection inputSelection)
        {
            var num = 0;
            foreach (PerformanceData performanceData in performanceDataItems)
            {
                performanceData.PartLoadPowerBase = (performanceData.PartLoadPowerBase * 100.0) / inputSelection.EngineBestMatch.Row.MDorMCR;
                // PartLoadPowerBaseRounded keeps the unrounded percentage before PartLoadPowerBase
                // is rounded to a whole number with Math.Round's default to-even rule, so 100.5
                // becomes 100.
                performanceData.PartLoadPowerBaseRounded = performanceData.PartLoadPowerBase;
                performanceData.PartLoadPowerBase = Math.Round(performanceData.PartLoadPowerBase);
                // A 100 entry is skipped when exactly one 100 entry was already yielded and its
                // unrounded value exceeds 100. For example, after a first 100, a later 100.3 is
                // dropped but a 99.8 is still yielded.
                if (performanceData.PartLoadPowerBase == 100.0 && num == 1 && performanceData.PartLoadPowerBaseRounded > 100.0)
                    continue;
                if (performanceData.PartLoadPowerBase == 100.0)
                    ++num;
                yield return performanceData;
            }
        }

        #endregion
    }
}
