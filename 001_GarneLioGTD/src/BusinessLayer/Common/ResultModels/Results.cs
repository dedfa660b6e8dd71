/*
 * Collects the calculation's output sections in one object, along with a list of per-mode results
 * that callers reach through chained lookups. InitMode has to run before the lookups find
 * anything. It creates the list on first use and adds one ModeResult for each distinct pair of
 * mode name and base. Each getter walks mode, then condition, then load, and returns null as soon
 * as a step is missing.
 */
using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.Display;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    /// <summary>
    /// Properties marked XmlIgnore are runtime-only and are dropped from the XML form. The
    /// remaining ones are serialized.
    /// </summary>
    public class Results
    {
        public InputSelection InputSelection { get; set; }
        public GeneralInformation GeneralInformation { get; set; }
        public InstallationData InstallationData { get; set; }
        public OilConsumption OilConsumption { get; set; }
        public LubricationOilSystem LubricationOilSystem { get; set; }
        public FuelOilSystem FuelOilSystem { get; set; }
        public WasteHeatRecovery WasteHeatRecovery { get; set; }
        public Pumps Pumps { get; set; }
        public CoolingSystem CoolingSystem { get; set; }
        public AirMassFlow AirMassFlow { get; set; }
        public StartingAirSystem StartingAirSystem { get; set; }
        public TankSystem TankSystem { get; set; }
        public Glossary Glossary { get; set; }
        public EediCalculation EediCalculation { get; set; }
        public ThermoDynamicResults ThermoDynamicResults { get; set; }
        public DisplayData DisplayData { get; set; }
        public VentilationSystem VentilationSystem { get; set; }
        public ExhaustGasSystem ExhaustGasSystem { get; set; }
        public List<Emission> Emissions { get; set; }
        public SacLayout SacLayout { get; set; }
        public CecLayout CecLayout { get; set; }
        public DualFuelPowerLimitation DualFuelPowerLimitation { get; set; }
        public EnginePowerLimitation EnginePowerLimitation { get; set; }

        /// <summary>
        /// This stays null until the first InitMode call or an explicit set. The lookup getters
        /// handle the null case through the null-conditional operator.
        /// </summary>
        public List<ModeResult> ModeResults { get; set; }

        /// <summary>
        /// No section or list is created here, so every property starts null until it is assigned
        /// or initialized.
        /// </summary>
        public Results()
        {
            
        }

        public void InitMode(IInputSelection inputSelection, List<PerformanceData> referenceData, EngineModeItem engineModeItem)
        {
            // One mode result per engine mode, with a condition result per ambient condition and a
            // load result per part load.
            if (ModeResults == null)
                ModeResults = new List<ModeResult>();
            // A second call for a mode already present returns early. The first call's conditions,
            // part-load curve and waste-heat flag are kept, and the new arguments are ignored.
            if (GetModeResult(engineModeItem) != null)
                return;
            var whr = inputSelection.WasteHeatRecoveryInfo;
            // A turbine only counts when its Included flag is set and its object is present. For
            // example, SteamTurbineIncluded true with SteamTurbine null, and no usable power
            // turbine, gives false.
            bool whrAvailable = whr != null && ((whr.PowerTurbineIncluded && whr.PowerTurbine != null) || (whr.SteamTurbineIncluded && whr.SteamTurbine != null));
            ModeResults.Add(new ModeResult(engineModeItem, inputSelection.Conditions, inputSelection.PartLoadCurve, whrAvailable)
            {
                ModeName = engineModeItem.Name,
                ModeBase = engineModeItem.Base,
                ModeText = engineModeItem.Text
            });
        }

        /// <summary>
        /// engineModeItem is dereferenced directly, so passing null throws rather than returning
        /// null.
        /// </summary>
        public ModeResult GetModeResult(EngineModeItem engineModeItem)
        {                  
            return GetModeResult(engineModeItem.Name, engineModeItem.Base);
        }

        public ModeResult GetModeResult(EngineMode modeName, EngineMode modeBase)
        {            
            // Both name and base must match, and the first matching entry in list order wins.
            return ModeResults?.FirstOrDefault(item => item.ModeName == modeName && item.ModeBase == modeBase);
        }

        public ConditionResult GetConditionResult(ConditionType conditionType, EngineModeItem engineModeItem)
        {
            return GetModeResult(engineModeItem)?.GetConditionResult(conditionType);
        }

        /// <summary>
        /// This returns null when the mode or the condition is absent. It also returns whatever
        /// ConditionResult.GetLoadResult returns for a load that is not present.
        /// </summary>
        public LoadResult GetLoadResult(double load, ConditionType conditionType, EngineModeItem engineModeItem)
        {
            return GetConditionResult(conditionType, engineModeItem)?.GetLoadResult(load);
        }

        public LoadResult GetLoadResult(double load, ConditionType conditionType, EngineMode modeName, EngineMode modeBase)
        {            
            // This does the same chain as the overload above, for callers holding the raw name and
            // base rather than an EngineModeItem.
            return GetModeResult(modeName, modeBase)?.GetConditionResult(conditionType)?.GetLoadResult(load);
        }
        public LoadResultWhr GetLoadResultWhr(double load, ConditionType conditionType, EngineModeItem engineModeItem, AgeCondition ageCondition)
        {      
            // This follows the same mode and condition path as GetLoadResult, then selects by load
            // and age condition.
            return GetConditionResult(conditionType, engineModeItem)?.GetLoadResultWhr(load, ageCondition);
        }

        /// <summary>
        /// TIER3 when a mode result runs in Tier III (see ModeResult.OperationMode).
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public OperationMode OperationMode => ModeResults != null && ModeResults.Exists(m => m.OperationMode == OperationMode.TIER3.GetEnumDescription()) ? OperationMode.TIER3 : OperationMode.TIER2;

        /// <summary>
        /// The properties from here on are XmlIgnore, so their values are lost when the object goes
        /// through XML serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<string> UniqueManufacturersIDs { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public List<ManufacturerInformation> ManufacturerUpdateInformationList { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public List<string> AllIncludedPartsIDs { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public ProjectPreferencesRuntimeModel ProjectPreferencesRuntimeModel { get; set; }

        /// <summary>
        /// The service point that the text reports print.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ServiceConstraint ServiceConstraint { get; set; } = new ServiceConstraint();
    }
}
