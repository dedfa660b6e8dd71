/*
 * Finds one performance value in a thermodynamic result tree, picked by condition, engine mode,
 * age condition, power and property name, and formats it for display. GetValue checks the
 * condition, and GetGeneralValue then chooses a branch from it. Normal condition reads reference
 * data by name. The other conditions go down through engine mode, then age condition, then the
 * entry with a matching power, and GetResultValue reads the named property by reflection. At any
 * level, a missing node or no match gives null.
 */
using System;
using System.Linq;
using System.Reflection;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Extensions;
using GarneLio.GTD.Common.Localization;

namespace GarneLio.GTD.BusinessLayer.Computation.ResultManagement
{
    public class PerformanceDataSelection
    {
        public ConditionType Condition { get; set; }
        public EngineMode EngineMode { get; set; }
        public AgeCondition AgeCondition { get; set; }
        public double Power { get; set; }

        public string PerformanceDataName { get; set; }
                
        public ThermoDynamicResults ThermoDynamicResults { get; set; }

        public override string ToString()
        {
            var val = GetValue();
            // Placeholders give name / age condition / condition / engine mode : value unit at
            // power. A missing value shows "?" for both value and unit, and AgeCondition.None
            // shows "-".
            return String.Format("{1} / {4} / {2} : {0} {3} at {5}", val == null ? "?" : val.DisplayValue, TranslationProvider.GetTranslation(LocalizationConstants.PerformanceDataFeature, PerformanceDataName, $"{PerformanceDataName}.xml"),
                String.Join(" / ", Condition.GetDescription(), EngineMode.GetDescription()), val == null ? "?" : val.SelectedUnit, AgeCondition == AgeCondition.None ? "-" : AgeCondition.GetDescription(), Power);
        }

        /// <summary>
        /// Determines the value included the unit.
        /// </summary>
        /// <returns>The value include the unit</returns>
        public ValueWithUnit GetValue()
        {
            // The general data count only for their own condition. Any missing link in the
            // chain gives null.
            var pd = ThermoDynamicResults?.GeneralPerformanceData;

            // A result computed for a different condition counts as missing, even if it holds an
            // entry with the same name.
            if(pd == null || pd.Condition != Condition)
                return null;

            return GetGeneralValue(pd);
        }

        /// <summary>
        /// Gets the value with unit by name.
        /// </summary>
        /// <returns>The value with unit by name.</returns>
        /// <param name="performanceData">Performance data.</param>
        /// <param name="prop">Property.</param>
        public static ValueWithUnit GetValueWithUnitByName(PerformanceDataResult performanceData, PropertyInfo prop)
        {
            // The property is found on the runtime type by name, so a PropertyInfo taken from
            // another type still works if the names match. A property that is absent, or that is
            // not a ValueWithUnit, gives null.
            return performanceData?.GetType().GetProperty(prop.Name)?.GetValue(performanceData) as ValueWithUnit;
        }

        /// <summary>
        /// Gets the value with unit by name.
        /// </summary>
        /// <returns>The value with unit by name.</returns>
        /// <param name="performanceData">Performance data.</param>
        /// <param name="propName">The name of the property.</param>
        public static ValueWithUnit GetValueWithUnitByName(PerformanceDataResult performanceData, string propName)
        {
            return performanceData?.GetType().GetProperty(propName)?.GetValue(performanceData) as ValueWithUnit;
        }

        /// <summary>
        /// Gets the value in unit by name.
        /// </summary>
        /// <returns>The value in unit by name.</returns>
        /// <param name="performanceData">Performance data.</param>
        /// <param name="propName">The name of the property.</param>
        public static double GetValueInUnitByName(PerformanceDataResult performanceData, string propName)
        {
            var val_unit = GetValueWithUnitByName(performanceData, propName);

            // NaN stands for both "not found" and "not computed", so callers can tell neither case
            // apart from a model value that is NaN.
            return ((val_unit == null) || Double.IsNaN(val_unit.ModelValue)) ? double.NaN : val_unit.InSelectedUnit.Value;
        }

        private ValueWithUnit GetGeneralValue(GeneralPerformanceData generalData)
        {
            switch(Condition)
            {
                case ConditionType.NormalCondition:
                    // Only the performance data name matters here; engine mode, age condition and
                    // power are ignored for reference data.
                    var ref_perf_data = generalData.ReferencePerformanceDatas?.FirstOrDefault(rpd =>
                        rpd.PerformanceDataName == PerformanceDataName);
                    return GetReferenceValue(ref_perf_data);
                case ConditionType.ServiceDuty:
                case ConditionType.Derated:
                    var perf_data_eng_mode =
                        generalData.PerfData4EngineMode?.FirstOrDefault(emd => emd.Name == EngineMode);

                    return GetEngineModeValue(perf_data_eng_mode);
                case ConditionType.Extreme:
                case ConditionType.ThermalEfficiency:
                    /* At first check direct engine mode */
                    var best_perf_data = generalData.PerfData4EngineMode?.Where(emd =>
                            emd.Name == EngineMode && emd.IsRelevant).Select(emd => GetEngineModeValue(emd))
                        .Where(res => res != null)?.ToList();
                    if(best_perf_data != null && best_perf_data.Any())
                        return best_perf_data.OrderBy(res => res.ModelValue).FirstOrDefault();
 
                    // Fallback when the selected mode gives nothing: it uses every relevant mode,
                    // whatever its name, and again picks the smallest ModelValue.
                    var perf_data_not_limitation = generalData.PerfData4EngineMode
                        ?.Where(emd => emd.IsRelevant)?.Select(emd => GetEngineModeValue(emd))
                        .Where(res => res != null)?.ToList();


                    if(perf_data_not_limitation != null && perf_data_not_limitation.Any())
                        return perf_data_not_limitation.OrderBy(res => res.ModelValue).FirstOrDefault();

                    return null;
                case ConditionType.EcoSpeed:
                    // Unlike the extreme branch, null values are not filtered out. The first
                    // matching mode's result is returned, even when it is null.
                    var eco_perf_data = generalData.PerfData4EngineMode?.Where(emd => emd.Name == EngineMode)
                        .Select(emd => GetEngineModeValue(emd))?.ToList();
                    if(eco_perf_data != null && eco_perf_data.Any())
                        return eco_perf_data.FirstOrDefault();

                    return null;

                default:
                    return null;
            }
        }

        private ValueWithUnit GetReferenceValue(ReferencePerformanceData referenceData)
        {
            return referenceData?.Value;
        }

        private ValueWithUnit GetEngineModeValue(PerfData4EngineMode engineModeData)
        {
            // Among age-condition entries with the selected name, the first that gives a non-null
            // value wins.
            return engineModeData?.PerfData4AgeCondition?.Where(acd => acd.Name == AgeCondition)
                .Select(acd => GetAgeConditionValue(acd)).FirstOrDefault(res => res != null);
        }

        private ValueWithUnit GetAgeConditionValue(PerfData4AgeCondition ageConditionData)
        {
            // Power is compared with exact double equality, so a Power of 50.0 matches only
            // entries whose Power.Value is exactly 50.0. Entries with a null Power never match.
            return ageConditionData?.PerformanceData?.Where(pdr => pdr.Power?.Value == Power)
                .Select(pdr => GetResultValue(pdr)).FirstOrDefault(res => res != null);
        }

        private ValueWithUnit GetResultValue(PerformanceDataResult result)
        {
            // PerformanceDataName must equal a property name on the result type for the lookup to
            // find anything.
            return GetValueWithUnitByName(result, PerformanceDataName);
        }
    }
}
