using System;
using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents;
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

        /// <summary>
        /// Moves the load data to the selected rating by the full-load references R1 and R3
        /// (GetReferencePerformanceData): every performance value is shifted by the share of
        /// R3 - R1 that the selected rating's mean effective pressure (power per cylinder over
        /// speed) lies from rating field point R1 towards R3. At R1 nothing changes.
        /// </summary>
        public static List<PerformanceData> ShiftToRating(List<PerformanceData> loadData, List<PerformanceData> references, IInputSelection inputSelection)
        {
            RatingField ratingField = inputSelection.EngineType.RatingField;
            double mepR1 = ratingField.GetPointR1().Power / ratingField.GetPointR1().Speed;
            double mepR3 = ratingField.GetPointR3().Power / ratingField.GetPointR3().Speed;
            double mep = Converter.ConvertFromSi(UnitsOfMeasure.Kilowatt, inputSelection.Power.Value) / inputSelection.Cylinder.Number / Converter.ConvertFromSi(UnitsOfMeasure.Rpm, inputSelection.Speed.Value);
            double share = (mepR1 - mep) / (mepR1 - mepR3);
            foreach (PerformanceType performanceType in Enum.GetValues(typeof(PerformanceType)))
            {
                double shift = share * (references[2].GetValue(performanceType) - references[0].GetValue(performanceType));
                loadData.ForEach(data => data.SetValue(performanceType, data.GetValue(performanceType) + shift));
            }
            return loadData;
        }

        /// <summary>
        /// Fills the input selection's exhaust gas data of R1 and R3 from the full-load references:
        /// the gas after the turbocharger, and at the boiler inlet after the pipes' temperature drop.
        /// </summary>
        public static void SetReferenceExhaustGasData(IInputSelection inputSelection, List<PerformanceData> references)
        {
            Gas afterTc = BoilerComponent.ExhaustBeforeBoiler(inputSelection, references[0]);
            Gas boilerInlet = (Gas)afterTc.Clone();
            boilerInlet.ChangeTemperature(afterTc.Temperature - inputSelection.ExhaustGasInfo.PipesExhaustGasTemperatureDrop);
            inputSelection.R1ExhaustGasData = new ReferenceExhaustGasData
            {
                ExhaustGasTemperature = references[0].Teat,
                ExhaustGasEnthalpyExTCOutlet = afterTc.SpecEnthalpy,
                ExhaustGasEnthalpyBoilerInlet = boilerInlet.SpecEnthalpy,
                ExhaustGasSpecificHeatCapacityEmulated = afterTc.HeatCapacity
            };
            inputSelection.R3ExhaustGasData = new ReferenceExhaustGasData { ExhaustGasTemperature = references[2].Teat };
        }
    }
}
