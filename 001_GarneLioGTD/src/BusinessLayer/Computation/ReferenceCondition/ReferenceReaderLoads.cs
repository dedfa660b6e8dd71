using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.Common.Units;
using GarneLio.GTD.DataAccessLayer;
using GarneLio.GTD.DataAccessLayer.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Computation.ReferenceCondition
{
    public static partial class ReferenceReader
    {
        /// <summary>
        /// The reference performance data of the selected engine in one mode at every load of the
        /// engine data, by rising load. Each is a copy with the power [kW] of its load at the
        /// selected rating, its position as Index and the fuel of the mode.
        /// </summary>
        public static List<PerformanceData> GetPartLoadPerformanceData(IInputSelection inputSelection, RepositoryPool repositoryPool, EngineModeItem engineModeItem)
        {
            double ratedPower = Converter.ConvertFromSi(UnitsOfMeasure.Kilowatt, inputSelection.Power.Value);
            List<PerformanceData> loadData = RawDataCacheManager.Instance.RawDataObjects.Get<PerformanceData>()
                .Where(data => data.EngineId == inputSelection.Engine.Id && data.Mode == engineModeItem.Name)
                .OrderBy(data => data.LoadPercentage)
                .Select(data => (PerformanceData)data.Clone())
                .ToList();
            for (int i = 0; i < loadData.Count; i++)
            {
                loadData[i].Power = loadData[i].LoadPercentage / 100 * ratedPower;
                loadData[i].Index = i;
                loadData[i].FuelType = engineModeItem.FuelType;
            }
            return loadData;
        }

        /// <summary>
        /// The performance data at a load [%] between the reference loads: every value is
        /// interpolated linearly between the two neighbouring loads.
        /// </summary>
        public static PerformanceData InterpolatePerformanceData(List<PerformanceData> loadData, double load)
        {
            var performanceData = (PerformanceData)loadData[0].Clone();
            var loadValue = new ValueWithUnit(Converter.ConvertToSi(UnitsOfMeasure.Percent, load), UnitsOfMeasure.Percent);
            foreach (ResultValue resultValue in loadData[0].DataSetList[0].Data.Keys)
                performanceData.SetValue(resultValue.ToString(), LoadRatingFields.Interpolate(loadData, resultValue, loadValue).ValueInUnit);
            performanceData.LoadPercentage = load;
            return performanceData;
        }
    }
}
