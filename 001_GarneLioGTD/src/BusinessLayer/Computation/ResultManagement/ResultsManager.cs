using System.Collections.Generic;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.Computation.ResultManagement
{
    /// <summary>
    /// Gathers the calculated engine and ancillary-system results that are later shown and
    /// reported, one setter per result area.
    /// </summary>
    public class ResultsManager
    {
        /// <summary>
        /// Callers can read the collected results but cannot replace the object; only this class
        /// may assign it.
        /// </summary>
        public Results Results { get; private set; }

        public ResultsManager(IInputSelection inputSelection, Dictionary<EngineModeItem, List<PerformanceData>> referencePerformanceData)
        {

        }

        public ResultsManager(Results testResults)
        {
        }

        public void SetInputSelection(IInputSelection inputSelection)
        {
            
        }

        public void SetOperatingLines(IInputSelection inputSelection)
        {

        }

        public void SetGeneralInformation(IInputSelection inputSelection, EngineSystem engineSystem)
        {
        }

        public void SetAncillarySystemLayout(IInputSelection inputSelection, EngineSystem engineSystem, AncillarySystem ancillarySystem)
        {
            
        }

        public void SetLoadResultAncillarySystem(EngineSystem engineSystem, AncillarySystem ancillarySystem, EngineModeItem engineModeItem, ConditionType conditionType, double load)
        {
        }

        public void SetLoadResultEngineSystem(EngineSystem engineSystem, EngineModeItem engineModeItem, ConditionType conditionType, double load)
        {
        }

        public void SetDisplayData()
        {
            
        }

        public void SetDualFuelPowerLimitCharts(EngineSystem engineSystem)
        {
        }

        public void SetTolerances(FuelType fuelType, EngineModeItem engineModeItem)
        {
            
        }

        public void SetSacLayoutCriterias(IInputSelection inputSelection, EngineSystem engineSystem, string rating, bool show)
        {
            
        }

        public void SetCecLayoutCriterias(IInputSelection inputSelection, EngineSystem engineSystem, string rating, bool show)
        {
            
        }

        public void SetEediCalculation()
        {
            
        }

        public void AddDisclaimer(EngineModeItem engineModeItem, IInputSelection inputSelection)
        {
        }

        /// <summary>
        /// Static, so the table type can be chosen without building a manager. The condition count,
        /// the input selection and the simplified flag are the only values passed in for that
        /// choice.
        /// </summary>
        public static GarneLio.GTD.BusinessLayer.Common.ResultModels.EnumTableTypes.EnginePerformanceDataTableType GetEnginePerformanceDataTableType(int conditionCount, InputSelection inp, bool simplified)
        {
            return default(GarneLio.GTD.BusinessLayer.Common.ResultModels.EnumTableTypes.EnginePerformanceDataTableType);

        }

        public void SetLoadResultVisibility(EngineModeItem engineModeItem)
        {
        }
    }
}
