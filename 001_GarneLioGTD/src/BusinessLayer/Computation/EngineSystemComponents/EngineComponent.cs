using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes;
using GarneLio.GTD.Common;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents
{
    /// <summary> Detailed and integrated model of diesel engine.
  /// </summary>
  public class EngineComponent
  {
    #region Properties

    /// <summary>Gets the name of the engine mode. (Normal, Economy, Emergency ...)
    /// </summary>
    public EngineMode   ModeName
    {
      get { return default(EngineMode); }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets the name of the engine mode. (Gas, HFO, Pilot Fuel ... )
    /// </summary>
    public EngineMode   FuelMode
    {
      get { return default(EngineMode); }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets the name of the fuel. (Gas, HFO, Pilot fuel ...)
    /// </summary>
    public FuelType     FuelType
    {
      get { return default(FuelType); }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the engine state before the engine stage.
    /// </summary>
    public StateGas     Before
    {
      get { return null; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the engine state after the engine stage.
    /// </summary>
    public StateGas     After
    {
      get { return null; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the power [kW].
    /// </summary>
    public double Power
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the engine speed at crankshaft coupling [rpm].
    /// </summary>
    public double Speed
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets the brake specific fuel consumption [g/kWh].
    /// </summary>
    public double BrakeSpecFuelConsumptionTot
    {
      get { return 0; }
    }

    /// <summary>Gets the brake specific fuel consumption including pillot fuel[g/kWh].
    /// </summary>
    public double BrakeSpecFuelConsumptionTotPol
    {
      get { return 0; }
    }

    /// <summary>Gets the brake specific fuel consumption including pillot fuel[g/kWh].
    /// </summary>
    public double BrakeSpecFuelConsumptionPol
    {
      get { return 0; }
    }

    /// <summary>Gets the brake specific pilot fuel consumption [g/kWh].
    /// </summary>
    public double BrakeSpecPilotFuelConsumption
    {
      get { return 0; }
    }

    /// <summary>Gets the brake specific energy consumption [kW/kW].
    /// </summary>
    public double BrakeSpecEnergyConsumption
    {
      get { return 0; }
    }

    /// <summary>Gets the brake specific air consumption [kg/kWh].
    /// </summary>
    public double BrakeSpecAirConsumption
    {
      get { return 0; }
    }

    /// <summary>Gets the brake specific exhaust mass flow [kg/kWh].
    /// </summary>
    public double BrakeSpecExhaustMassFlow
    {
      get { return 0; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the urea consumption [g/s].
    /// </summary>
    public double UreaConsumption
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets the air flow at output [kg/s].
    /// </summary>
    public double AirMassFlow
    {
      get { return 0; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets the exhaust mass flow at output [kg/s].
    /// </summary>
    public double ExhaustMassFlow
    {
      get { return 0; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the injected fuel mass flow [kg/s].
    /// </summary>
    public double FuelMassFlowPol
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the W20+ injected fuel mass flow for initial phase [%].
    /// </summary>
    public double FuelMassFlowIniPol
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets the injected pilot fuel mass flow for W20+ dual-fuel case [kg/s].
    /// </summary>
    public double PilotFuelMassFlow
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the injected fuel mass flow [kg/s].
    /// </summary>
    public double FuelMassFlow
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the injected fuel mass flow for initial phase [%].
    /// </summary>
    public double FuelMassFlowIni
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the reference fuel lower heating value [kJ/kg].
    /// </summary>
    public double FuelLowerHeatingValueRef
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the current fuel lower heating value [kJ/kg].
    /// </summary>
    public double FuelLowerHeatingValueCur
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the fuel gas data.
    /// </summary>
    public GasFuelInfo GasFuelInfo
    {
      get { return null; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets the hot side active area.
    /// </summary>
    public double ActiveArea
    {
      get { return 0; }
      private set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the rated power [kW].
    /// </summary>
    public double Power100
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the rate 1 power [kW].
    /// </summary>
    public double PowerR1
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the rate 4 power [kW].
    /// </summary>
    public double PowerR4
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the rated speed [rpm].
    /// </summary>
    public double Speed100
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the rate 1 speed [rpm].
    /// </summary>
    public double SpeedR1
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the rate 4 speed [rpm].
    /// </summary>
    public double SpeedR4
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the cylinder bore [m].
    /// </summary>
    public double Bore
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the piston stroke [m].
    /// </summary>
    public double Stroke
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the number of cylinders.
    /// </summary>
    public double CylinderNumber
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the mean effective pressure [MPa].
    /// </summary>
    public double MeanEffectivePressure
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the mean effective pressure [MPa].
    /// Rating conditions at rated load
    /// </summary>
    public double MeanEffectivePressure100
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the mean effective pressure [MPa].
    /// Rating conditions at partial rate 1
    /// </summary>
    public double MeanEffectivePressureR1
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the mean effective pressure [MPa].
    /// Rating conditions at partial rate 4
    /// </summary>
    public double MeanEffectivePressureR4
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the mean piston speed [m/s]
    /// </summary>
    public double MeanPistonSpeed
    {
      get { return 0; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets the real political ratio [-].
    /// </summary>
    public double RealPoliticalRatio
    {
      get { return 0; }
      private set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets a value indicating whether calculation has any
    /// reference condition setting when selecting the condition unit.
    /// </summary>
    public bool CppSelected
    {
      get { return true; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets a value indicating whether Dual-Fuel gas type.
    /// </summary>
    public bool IsDualFuelGasType
    {
      get { return true; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets a value indicating whether Variable Compression
    /// Ration (VCR).
    /// </summary>
    public bool IsVcr
    {
      get { return true; }
      set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets model name.
    /// </summary>
    public string Name
    {
      get { return null; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets exhaust radiant heat [kW].
    /// </summary>
    public double ExAcHeat
    {
      get { return 0; }
      private set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets residual heat [kW].
    /// </summary>
    public double ResidualHeat
    {
      get { return 0; }
      private set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets radiation heat [kW].
    /// </summary>
    public double RadiationHeat
    {
      get { return 0; }
      private set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets cooling water jackets heat [kW].
    /// </summary>
    public double CoolWaterJackHeat
    {
      get { return 0; }
      private set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets cooling water jackets heat [kW].
    /// </summary>
    public double CoolWaterJackHeatWithMargin
    {
      get { return 0; }
      private set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets lub oil pistons heat [kW].
    /// </summary>
    public double LubOilPistHeat
    {
      get { return 0; }
      private set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets lub oil pistons heat [kW].
    /// </summary>
    public double LubOilPistHeatWithMargin
    {
      get { return 0; }
      private set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets lub oil friction heat [kW].
    /// </summary>
    public double LubOilFricHeat
    {
      get { return 0; }
      private set { }
    }

    //----------------------------------------------------------------

    /// <summary>Gets lub oil friction heat [kW].
    /// </summary>
    public double LubOilFricHeatWithMargin
    {
      get { return 0; }
      private set { }
    }

    #endregion Properties

    #region Member data

    private EngineMode m_modeName;
    private EngineMode m_fuelMode;

    /// <summary>Type of gas fuel (HFO, LNG ...).
    /// </summary>
    private readonly FuelType m_fuelType;

    private StateGas m_beforeState;
    private StateGas m_afterState;
    private double   m_power;
    private double   m_speed;
    private double   m_bsfcTot;
    private double   m_bsfcTotPol;
    private double   m_bsfcPol;
    private double   m_bspfc;
    private double   m_bsec;
    private double   m_bsac;
    private double   m_besb;
    private double   m_k;
    private GasFuelInfo m_gasFuelInfo;
    private double   m_activeArea;
    private double   m_power100;
    private double   m_powerR1;
    private double   m_powerR4;
    private double   m_speed100;
    private double   m_speedR1;
    private double   m_speedR4;
    private double   m_bore;
    private double   m_stroke;
    private double   m_cylinderNumber;
    private double   m_mep;
    private double   m_mep100;
    private double   m_mepR1;
    private double   m_mepR4;
    private double   m_mps;
    private double   m_realThermalRatio;
    private bool     m_cppSelected;
    private bool     m_isDualFuelGasType;
    private bool     m_isVcr;
    private readonly string m_name;
    private double   m_q_ex;
    private double   m_q_res;
    private double   m_q_rad;
    private double   m_q_wj;
    private double   m_q_wjM;
    private double   m_q_lo_p;
    private double   m_q_lo_pM;
    private double   m_q_lo_f;
    private double   m_q_lo_fM;
    private readonly bool m_useRetard;
    
    /// <summary>Urea consumption [g/s].
    /// </summary>
    private double   m_xu;

    private double   m_cp_gpast;
    private double   m_cp_apast;
    private double   m_cp_air;
    private double   m_p_sca;
    private double   m_p_fa;
    private double   m_pr_scavTotal;
    private double   m_pr_fa;
    private double   m_pr_exh;
    private double   m_pr_exhM;
    private double   m_pr_sca;
    private double   m_pr_left;
    private double   m_pr_ratio;
    private double   m_aFuel;
    private double   m_lambda;
    private double   m_xFuelPol;
    private double   m_xFuelIniPol;
    private double   m_xPilFuel;
    private double   m_xFuel;
    private double   m_xFuelIni;

    #endregion Member data

    #region Member methods

    private bool UsePipeWaveCorrection()
    {
      return true;
    }

    //----------------------------------------------------------------

    /// <summary>Initializes a new instance of the GTD.Computation.EngineSystemComponents.EngineComponent class.
    /// </summary>
    /// <param name="inputSelection">The overall input selection data.</param>
    public EngineComponent(IInputSelection inputSelection)
    {
      // The name and fuel type are readonly fields, so the constructor is the only place they can
      // be set. A null inputSelection throws here, before any field is assigned.
      m_name = inputSelection.ModelName;
      // CompatibilityFuel must not be null. The fuel type stored here is read on the next line, so
      // this assignment has to come first.
      m_fuelType = inputSelection.CompatibilityFuel.Fuel;
      // Gas fuel data is looked up by the fuel type of this instance and is set through the
      // GasFuelInfo property rather than directly on the field.
      GasFuelInfo = XmlAppDataAccessor.ReadGasFuelInfo(m_fuelType);
      IsDualFuelGasType = true;
    }

    //----------------------------------------------------------------

    /// <summary>Initializes the engine mode.
    /// </summary>
    /// <param name="engineModeName">The behavior selection</param>
    /// <param name="engineFuelMode">Selection of fuel to use as default setting</param>
    public void InitMode(EngineMode engineModeName, EngineMode engineFuelMode, IInputSelection inputSelection)
    {
    }

    //----------------------------------------------------------------

    /// <summary>Initializes calculation conditions of the engine at defined load.
    /// </summary>
    /// <param name="referencePerformanceData">Engine reference performance data</param>
    /// <param name="cooler">Engine cooler</param>
    /// <param name="isActiveAreaCorrection">Whether need active area correction</param>
    public void InitLoad(PerformanceData referencePerformanceData,
      CoolerComponent cooler, bool isActiveAreaCorrection)
    {
    }

    //----------------------------------------------------------------

    /// <summary>Initializes calculation conditions of the engine at defined ambient condition.
    /// </summary>
    /// <param name="currentCondition">Ambient condition of current load</param>
    /// <param name="referenceCondition">Ambient condition of reference load</param>
    public void InitCondition(AmbientCondition currentCondition, AmbientCondition referenceCondition)
    {
    }

    //----------------------------------------------------------------

    /// <summary>Calculates fuel consumption e.g. ISO SMCR, NCR, part power rating, etc.
    /// </summary>
    /// <param name="coolerOutletGas">Boundary condition at cooler outlet</param>
    public void Compute(Gas coolerOutletGas)
    {
    }

    //----------------------------------------------------------------

    /// <summary>Calculate engine fuel consumption from condition change
    /// </summary>
    /// <param name="dtScav">Temperature change at torching model</param>
    /// <param name="dpBack">Back pressure change</param>
    public void ComputeFuelFromConditionChange(double dtScav, double dpBack)
    {
    }

    //----------------------------------------------------------------

    /// <summary>Calculate engine fuel consumption from condition change
    /// </summary>
    /// <param name="bypRateDiff">Bypass rate difference</param>
    public void ComputeFuelFromBypassChange(double bypRateDiff)
    {
    }

    //----------------------------------------------------------------

    /// <summary>Calculate engine fuel consumption from engine load
    /// </summary>
    /// <param name="load">Engine load [no unit]</param>
    /// <param name="meanEffectivePressure">Estimated engine average pressure [Pa]</param>
    /// <param name="name"></param>
    public void ComputeFuelAstc(double load, double meanEffectivePressure, string name)
    {
    }

    //----------------------------------------------------------------

    /// <summary>Implements heat balance for the engine (for cooling water and urea tank specification)
    /// </summary>
    public bool ComputeHeatBalance()
    {
      return true;
    }

    //----------------------------------------------------------------
    /// <summary>Implements heat balance for the engine (for cooling water and urea tank specification)
    /// </summary>
    private double ComputeScavengeAirHeat()
    {
      return 0;
    }

    /// <summary>Implements heat balance for the engine (for cooling water and urea tank specification)
    /// </summary>
    private double ComputeExhaustGasHeat()
    {
      return 0;
    }

    /// <summary>Implements heat balance for the engine (for cooling water and urea tank specification)
    /// </summary>
    private double ComputeLubOilPistonHeat()
    {
      return 0;
    }

    /// <summary>Implements heat balance for the engine (for cooling water and urea tank specification)
    /// </summary>
    private double ComputeLubOilFrictionHeat()
    {
      return 0;
    }

    /// <summary>Implements heat balance for the engine (for cooling water and urea tank specification)
    /// </summary>
    /// <param name="load">Power at continuous rating, [kW]</param>
    private double ComputeFuelConsumptionAtLoad(double load)
    {
      return 0;
    }

    #endregion Member methods
  }
}
