/*
 * Rewrites engine performance data in place, shifting data sets toward a reference operating
 * point. ShiftDataScr takes the SCR entry's load data at a given power as the reference. It
 * adjusts the load-dependent results of every other load data whose turbocharger air inlet
 * pressure differs from the reference by at least one rounded bar, in 0.5 % steps.
 * ShiftPilotDataCpp takes a rated turbine speed from SCR or Otto data and adjusts each CPP fuel's
 * data whose turbine speed differs, in 0.5 % steps per 5 of speed difference. Both build a new
 * ResultSet from each data set and put it back at the same index of DataSetList.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Units;

namespace GarneLio.GTD.BusinessLayer.Computation.Corrections
{
    /// <summary>
    /// Data shifter.
    /// </summary>
    public static class DataShifter
    {
        /// <summary>
        /// Shifts data.
        /// </summary>
        /// <param name="performanceDataDict">Performance data dictionary.</param>
        /// <param name="power">Power [kW].</param>
        /// <param name="auxBlowSwitch">Engine aux. blower switch inlet pressure [bar].</param>
        public static void ShiftDataScr(Dictionary<EngineModeItem, List<PerformanceData>> performanceDataDict, double power, double auxBlowSwitch)
        {
            // Exactly one SCR entry with FuelType.MissingType must exist, or Single throws.
            EngineModeItem engineModeScr = performanceDataDict.Keys.Single(item => item.EngineMode == EngineMode.Scr && item.FuelType == FuelType.MissingType);
            // The list and its elements are changed in place, so anyone holding the dictionary
            // sees the shifted data.
            List<PerformanceData> loadDataScr = performanceDataDict[engineModeScr];

            // Keeping load data at the given power as reference - if several fuels have load data at that power, take HFO load data at that power.
            List<PerformanceData> loadDataAtPower = loadDataScr.Where(loadData => loadData.FindValue(ResultValue.Power) == power).ToList();
            // Power is compared for exact equality; a single match is used directly, while zero or
            // several matches fall through to the HFO choice below.
            PerformanceData loadDataRef = loadDataAtPower.Count == 1 ? loadDataAtPower[0] : null;
            // Otherwise exactly one HFO entry must have that exact power, compared as a double, or
            // Single throws.
            if (loadDataRef == null)
            {
                loadDataRef = loadDataAtPower.Single(loadData => loadData.FuelType == FuelType.HFO);
            }

            // Reference turbocharger air inlet pressure in bar; every entry's own pressure is
            // compared against it.
            double turboSensorpressure = loadDataRef.FindValue(ResultValue.TcAirInPressureScPress).ConvertToUnit(UnitsOfMeasure.Bar);
            for (int i = loadDataScr.Count - 1; i >= 0; i--)
            {
                PerformanceData loadData = loadDataScr[i];
                double turboSensorpressureVar = loadData.FindValue(ResultValue.TcAirInPressureScPress).ConvertToUnit(UnitsOfMeasure.Bar);
                // Rounded to whole bar with Math.Round's default to-even rule: 2.4 against 2.0
                // gives 0, 3.6 against 2.0 gives 2, and a difference of exactly 0.5 also gives 0.
                int turboSensorpressureDif = (int)System.Math.Round(turboSensorpressureVar - turboSensorpressure, 0);

                // Entries that round to the reference pressure, the reference itself included,
                // keep their data sets unchanged.
                if (turboSensorpressureDif == 0)
                {
                    continue;
                }

                // Copy dictionary for new, shifted entries.
                for (int j = 0; j < loadData.DataSetList.Count; j++)
                {
                    // baseData refers to the source data set's values, which serve as the base for
                    // every reset below.
                    ResultSet innerDict = new ResultSet(loadData.DataSetList[j]);

                    var baseData = loadData.DataSetList[j].Data;

                    // Create copy the data for every .5% load.
                    for (double k = 0.5; k <= 9; k += 0.5)
                    {
                        var dictCopy2 = innerDict.Data.ToDictionary(
                            entry => entry.Key,
                            entry => (ValueWithUnit)entry.Value.Clone());

                        innerDict.Data.Merge(dictCopy2);
                    }

                    // Correct each copied data for every .5% load.
                    int innerCounter = 0;
                    // Each pass changes a value by 0.5 % of it times the pass number, so pass 4
                    // gives 2 % and the last of the 18 passes gives 9 %.
                    const double decrement = 0.005;
                    // k starts at 0.5 and steps by an exactly representable 0.5, so the loop runs
                    // exactly 18 times; k only counts the passes, while innerCounter carries the
                    // step.
                    for (double k = 0.5; k <= 9; k += 0.5)
                    {
                        innerCounter++;
                        // Only results in LoadDependentResults are rewritten; each is looked up by
                        // key in innerDict.
                        foreach (ResultValue resultValue in GlobalConstants.LoadDependentResults)
                        {
                            ValueWithUnit value = innerDict.Data[resultValue];

                            switch (resultValue)
                            {
                                case ResultValue.ItScavAirCooler1WaterOut:
                                case ResultValue.ItScavAirCooler2WaterOut:
                                    // Cooler water outlet temperatures change only when this
                                    // entry's pressure is at or below the aux blower switch
                                    // pressure and the value is above double.MinValue; otherwise
                                    // the value read above is written back unchanged.
                                    if (turboSensorpressureVar <= auxBlowSwitch && value.Value > double.MinValue)
                                    {
                                        // Reset value to base.
                                        value = baseData[resultValue];

                                        // Compute adjusted ItScavAirCoolerWaterOut by linear interpolation.
                                        double x0 = turboSensorpressure;
                                        double y0 = baseData[resultValue].Value;
                                        double x1 = auxBlowSwitch;
                                        double y1 = loadDataRef.FindValue(resultValue);
                                        // Line through (reference pressure, base value) and (aux
                                        // blower switch pressure, reference entry's value), read
                                        // at this entry's pressure. Example: x0 = 2, y0 = 40, x1 =
                                        // 1, y1 = 36 and a pressure of 1.5 give a slope of 4 and 4
                                        // × (1.5 − 2) + 40 = 38.
                                        double result = (y1 - y0) / (x1 - x0) * (turboSensorpressureVar - x0) + y0;
                                        // The result never falls below the base value: the 38
                                        // above is raised back to 40 before the per-pass
                                        // reduction.
                                        result = (result >= y0) ? result : y0;
                                        value = new ValueWithUnit(result, baseData[resultValue].Unit);

                                        // Compute corrected new value.
                                        value.Value -= innerCounter * value.Value * decrement;
                                    }
                                    break;

                                // Every other load-dependent result restarts from a clone of its
                                // base value, so each pass applies its percentage to the base
                                // rather than to the previous pass. After that, results in
                                // LoadDependentResultsInDecrement are raised by the pass
                                // percentage and those in LoadDependentResultsInIncrement are
                                // lowered. Those in LoadDependentResultsWithoutChange get the base
                                // object back, and any other result keeps the base or reference
                                // value.
                                default:
                                    // Reset value to base.
                                    value = (ValueWithUnit)baseData[resultValue].Clone();

                                    // Overwrite with ref where available.
                                    if (loadDataRef.DataSetList[j].Data.TryGet(resultValue, out ValueWithUnit refValue))
                                    {
                                        // The reference value comes from loadDataRef's data set at
                                        // this entry's index j; where that set holds the result,
                                        // it replaces the base.
                                        value = (ValueWithUnit)refValue.Clone();
                                    }

                                    // Compute corrected new value.
                                    if (GlobalConstants.LoadDependentResultsInDecrement.Contains(resultValue))
                                        value.Value += innerCounter * value.Value * decrement;
                                    else if (GlobalConstants.LoadDependentResultsInIncrement.Contains(resultValue))
                                        value.Value -= innerCounter * value.Value * decrement;
                                    else if (GlobalConstants.LoadDependentResultsWithoutChange.Contains(resultValue))
                                        value = baseData[resultValue];
                                    break;
                            }

                            // Assign new value.
                            innerDict.Data[resultValue] = value;
                        }
                    }
                    // The new set replaces the old one only after all 18 passes; since each pass
                    // recomputes from the base, the stored values are those of the last pass.
                    loadData.DataSetList[j] = innerDict;
                }
            }
        }

        /// <summary>
        /// Shifts pilot data.
        /// </summary>
        /// <param name="performanceDataDict">Performance data dictionary.</param>
        public static void ShiftPilotDataCpp(Dictionary<EngineModeItem, List<PerformanceData>> performanceDataDict)
        {
            EngineModeItem engineModeScr;
            FuelType[] fuelTypesCpp = { FuelType.HFO, FuelType.LSFO, FuelType.MDO, FuelType.MGO };

            // Returns early unless some key has SCR or Otto mode and some key, of any mode, has
            // one of the four CPP fuel types.
            bool isCppDataAvailable = performanceDataDict.Any(x => x.Key.EngineMode == EngineMode.Scr || x.Key.EngineMode == EngineMode.Otto) &&
                                      performanceDataDict.Any(x => fuelTypesCpp.Contains(x.Key.FuelType));

            if (!isCppDataAvailable)
            {
                return;
            }

            // SCR with FuelType.MissingType is preferred. Otherwise Otto with FuelType.MissingType
            // must be a key, or the dictionary lookup below throws KeyNotFoundException.
            if (performanceDataDict.ContainsKey(new EngineModeItem(EngineMode.Scr, FuelType.MissingType)))
            {
                engineModeScr = new EngineModeItem(EngineMode.Scr, FuelType.MissingType);
            }
            else
            {
                engineModeScr = new EngineModeItem(EngineMode.Otto, FuelType.MissingType);
            }

            List<PerformanceData> loadDataScr = performanceDataDict[engineModeScr];

            // The reference is the entry with Index 0, or else the one with the lowest power; an
            // empty list leaves it null and the read below throws.
            PerformanceData loadDataRef = loadDataScr.FirstOrDefault(data => data.Index == 0);
            if (loadDataRef == null)
            {
                loadDataRef = loadDataScr.OrderBy(loadData => loadData.FindValue(ResultValue.Power).Value).FirstOrDefault();
            }

            // Rated turbine speed of the reference; each CPP fuel's entries are shifted by how far
            // their turbine speed lies from it.
            double turbineRpm = loadDataRef.FindValue(ResultValue.TurbineRatedSpeedBlock);

            // Loop CPP Fuels.
            for (int fuelCount = 0; fuelCount < fuelTypesCpp.Count(); fuelCount++)
            {
                // With no match, FirstOrDefault yields a default KeyValuePair whose Key is null,
                // so fuels without CPP data are skipped.
                EngineModeItem engineModeCpp = performanceDataDict.FirstOrDefault(x => x.Key.EngineMode == EngineMode.Cpp && x.Key.FuelType == fuelTypesCpp[fuelCount]).Key;

                if (engineModeCpp == null)
                {
                    continue;
                }

                List<PerformanceData> loadPilotData = performanceDataDict[engineModeCpp];

                // Exactly one entry of this fuel must have a turbine speed exactly equal to the
                // rated speed, or Single throws.
                loadDataRef = loadPilotData.Single(loadData => loadData.FindValue(ResultValue.TurbineSpeedBlock) == turbineRpm);

                for (int i = loadPilotData.Count - 1; i >= 0; i--)
                {
                    PerformanceData loadData = loadPilotData[i];
                    double turbineSpeed = loadData.FindValue(ResultValue.TurbineSpeedBlock);

                    // Entries at the rated speed keep their data unchanged.
                    if (turbineSpeed.Equals(turbineRpm))
                    {
                        continue;
                    }

                    double difference = turbineSpeed - turbineRpm;

                    for (int k = 0; k < loadData.DataSetList.Count; k++)
                    {
                        ResultSet shiftedResult = new ResultSet(loadData.DataSetList[k]);

                        var baseData = loadData.DataSetList[k].Data;

                        // One pass for each full 5 of speed difference: a difference of 12 or −12
                        // gives passes at 5 and 10. A difference under 5 gives none, and the data
                        // set is replaced by its unshifted copy.
                        for (double m = 5; m <= Math.Abs(difference); m += 5)
                        {
                            var dictCopy2 = shiftedResult.Data.ToDictionary(
                                entry => entry.Key,
                                entry => (ValueWithUnit)entry.Value.Clone());

                            shiftedResult.Data.Merge(dictCopy2);
                        }

                        int counter = 0;

                        // counter counts the passes, and each pass rewrites values from baseData,
                        // so the final value carries the last pass's change; for example, 2 passes
                        // give 1 %.
                        for (int m = 5; m <= Math.Abs(difference); m += 5)
                        {
                            counter++;

                            // The keys are copied with ToList because entries are reassigned
                            // inside the loop.
                            foreach (ResultValue resultValue in shiftedResult.Data.Keys.ToList())
                            {
                                double valueToCompare = 0;

                                // Only results with a CpsCoeffs entry are shifted, and only while
                                // their base value exceeds that coefficient, which valueToCompare
                                // receives.
                                if (GlobalConstants.CpsCoeffs.TryGetValue(resultValue, out valueToCompare) &&
                                    baseData[resultValue].Value > valueToCompare)
                                {
                                    // Above the rated speed the value is lowered by counter × 0.5
                                    // % of its base value; below it, the value is raised by the
                                    // same amount.
                                    if (turbineSpeed > turbineRpm)
                                    {
                                        double decrementValue = (counter * baseData[resultValue].Value * 0.005);
                                        double newValue = ((baseData[resultValue].Value - decrementValue).Equals(0) ? 0
                                                          : baseData[resultValue].Value) - decrementValue;

                                        shiftedResult.Data[resultValue] = new ValueWithUnit(newValue, baseData[resultValue].Unit);
                                    }
                                    else if (turbineSpeed < turbineRpm)
                                    {
                                        double incrementValue = (counter * baseData[resultValue].Value * 0.005);
                                        shiftedResult.Data[resultValue] = new ValueWithUnit((baseData[resultValue].Value + incrementValue), baseData[resultValue].Unit);
                                    }

                                    if ((resultValue == ResultValue.ScavAirCoolerAirIn || resultValue == ResultValue.ScavAirCoolerAirOut) &&
                                        turbineSpeed < turbineRpm)
                                    {
                                        double incrementValue = (counter * baseData[resultValue].Value * 0.005);
                                        shiftedResult.Data[resultValue] = new ValueWithUnit((baseData[resultValue].Value + incrementValue), baseData[resultValue].Unit);
                                    }
                                }
                            }
                        }
                        // The shifted copy takes the original's place at index k.
                        loadData.DataSetList[k] = shiftedResult;
                    }
                }

                performanceDataDict[engineModeCpp] = loadPilotData;
            }
        }
    }
}
