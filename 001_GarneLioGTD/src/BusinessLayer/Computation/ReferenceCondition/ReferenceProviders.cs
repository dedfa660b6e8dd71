using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.DataObjects.Performance;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.DataAccessLayer;
using GarneLio.GTD.DataAccessLayer.Repositories;

namespace GarneLio.GTD.BusinessLayer.Computation.ReferenceCondition
{
    public static partial class ReferenceReader
    {
        /// <summary>
        /// R2: the R1 data of the mode with the full-load values of the mode's reference load.
        /// </summary>
        private static PerformanceData GetRc2Reference(IInputSelection inputSelection, EngineModeItem engineModeItem, RepositoryPool repositoryPool)
        {
            PerformanceData r1 = LoadR1PerformanceData(inputSelection, engineModeItem, repositoryPool);
            return r1 == null ? null : WithFullLoadValues(r1, GetR2FullLoadCurvePoint(inputSelection, engineModeItem, repositoryPool));
        }

        /// <summary>
        /// The rating is user defined when its power per cylinder is not the R1 power of the
        /// rating field.
        /// </summary>
        private static bool IsFullLoad_UserDefinedReference(IInputSelection inputSelection)
        {
            return inputSelection.EngineBestMatch.Row.MDorMCR / inputSelection.Cylinder.Number != inputSelection.EngineType.RatingField.Max(point => point.Power);
        }

        /// <summary>
        /// The 100 % reference is taken from the part-load data when the part-load curve holds 100 %.
        /// </summary>
        private static bool IsPartLoad_Reference100(IInputSelection inputSelection)
        {
            return inputSelection.PartLoadCurve.Contains(100);
        }

        /// <summary>
        /// For each performance value of the dimensioning mode, the full-load points of the rating
        /// field point that the load reference numbers.
        /// </summary>
        private static void FillFullLoadCurvePointForR2(IInputSelection inputSelection, int idLoadReferences, RepositoryPool repositoryPool, Dictionary<PerformanceType, List<CurvePoint>> fullLoadCurvePoints)
        {
            EngineModeItem modeItem = DimensioningModeItem(inputSelection);
            foreach (FullLoadPerformanceGrid grid in new FullLoadPerformanceRepository().GetPerformanceData(inputSelection.EngineType.Name, inputSelection.Engine.Specification, modeItem.FuelType, modeItem))
            {
                FullLoadPerformanceMode mode = grid.Modes.FirstOrDefault(item => item.Name == modeItem.Name) ?? grid.Modes.First();
                fullLoadCurvePoints[grid.DataType] = mode.Areas.SelectMany(area => area.AreaPoints)
                    .Where(point => point.Number == idLoadReferences)
                    .Select(point => new CurvePoint { Number = point.Number, Power = point.Power, Value = point.Value })
                    .ToList();
            }
        }

        /// <summary>
        /// The full-load data of a rating field point: the R1 data of the dimensioning mode with
        /// the point's full-load values.
        /// </summary>
        internal static PerformanceData GetFullLoadPointReference(IInputSelection inputSelection, RepositoryPool repositoryPool, int pointNumber)
        {
            PerformanceData r1 = LoadR1PerformanceData(inputSelection, DimensioningModeItem(inputSelection), repositoryPool);
            var fullLoadCurvePoints = new Dictionary<PerformanceType, List<CurvePoint>>();
            FillFullLoadCurvePointForR2(inputSelection, pointNumber, repositoryPool, fullLoadCurvePoints);
            return r1 == null ? null : WithFullLoadValues(r1, fullLoadCurvePoints);
        }

        /// <summary>
        /// The mode item the engine is dimensioned for; the first one when none is.
        /// </summary>
        internal static EngineModeItem DimensioningModeItem(IInputSelection inputSelection)
        {
            return inputSelection.Engine.ModeItems.FirstOrDefault(item => item.Name == inputSelection.Engine.DimensioningMode) ?? inputSelection.Engine.ModeItems.First();
        }

        private static PerformanceData WithFullLoadValues(PerformanceData performanceData, Dictionary<PerformanceType, List<CurvePoint>> fullLoadCurvePoints)
        {
            foreach (KeyValuePair<PerformanceType, List<CurvePoint>> curvePoints in fullLoadCurvePoints.Where(pair => pair.Value.Any()))
                performanceData.SetValue(curvePoints.Key, curvePoints.Value[0].Value);
            return performanceData;
        }
    }

    /// <summary>
    /// R1: the full-load reference data of the engine in a mode, from the R1 performance data.
    /// </summary>
    internal static class FullLoad_R1_Provider
    {
        public static PerformanceData GetR1_FullLoad(RepositoryPool repositoryPool, IInputSelection inputSelection, EngineModeItem engineModeItem, bool isSpecialTcRef)
        {
            return (PerformanceData)repositoryPool.GetDataRepository<R1PerformanceDataRepository>().GetR1PerformanceData(inputSelection.EngineType.Name, inputSelection.Engine.Specification, engineModeItem)?.Clone();
        }
    }

    /// <summary>
    /// R3: the full-load data at rating field point 3.
    /// </summary>
    internal static class FullLoad_R3_Provider
    {
        public static PerformanceData GetR3_FullLoad(IInputSelection inputSelection, RepositoryPool repositoryPool)
        {
            return ReferenceReader.GetFullLoadPointReference(inputSelection, repositoryPool, 3);
        }
    }

    /// <summary>
    /// R100 of a user-defined rating: the 100 % data of the dimensioning mode at that rating.
    /// </summary>
    internal static class FullLoad_R100_Provider
    {
        public static PerformanceData GetR100_Full_UserDefinedReference(IInputSelection inputSelection, RepositoryPool repositoryPool)
        {
            return R100_PartLoad.LoadR100PerformanceData(inputSelection, repositoryPool, ReferenceReader.DimensioningModeItem(inputSelection), false);
        }
    }

    /// <summary>
    /// R100 of the part loads: the 100 % entry of the mode's load data at the selected rating.
    /// </summary>
    internal static class R100_PartLoad
    {
        public static PerformanceData LoadR100PerformanceData(IInputSelection inputSelection, RepositoryPool repositoryPool, EngineModeItem engineModeItem, bool isSpecialTcRef)
        {
            return ReferenceReader.GetPartLoadPerformanceData(inputSelection, repositoryPool, engineModeItem).LastOrDefault(data => data.LoadPercentage == 100);
        }
    }

    /// <summary>
    /// The mode's load data interpolated at the service rating (CSR) [% of the selected rating].
    /// </summary>
    internal static class PerformanceData_Interpolation
    {
        public static PerformanceData Interpolate(IInputSelection inputSelection, EngineModeItem engineModeItem, RepositoryPool repositoryPool, bool isSpecialTcRef)
        {
            return ReferenceReader.InterpolatePerformanceData(ReferenceReader.GetPartLoadPerformanceData(inputSelection, repositoryPool, engineModeItem), inputSelection.CsrValue);
        }
    }
}
