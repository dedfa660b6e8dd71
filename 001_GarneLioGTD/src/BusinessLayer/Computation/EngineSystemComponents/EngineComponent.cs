using System;
using System.Linq;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes;
using GarneLio.GTD.Common;
using GarneLio.GTD.Common.Constants;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.Common.Units;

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
      get { return m_modeName; }
      set { m_modeName = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets the name of the engine mode. (Gas, HFO, Pilot Fuel ... )
    /// </summary>
    public EngineMode   FuelMode
    {
      get { return m_fuelMode; }
      set { m_fuelMode = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets the name of the fuel. (Gas, HFO, Pilot fuel ...)
    /// </summary>
    public FuelType     FuelType
    {
      get { return m_fuelType; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the engine state before the engine stage.
    /// </summary>
    public StateGas     Before
    {
      get { return m_beforeState; }
      set { m_beforeState = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the engine state after the engine stage.
    /// </summary>
    public StateGas     After
    {
      get { return m_afterState; }
      set { m_afterState = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the power [kW].
    /// </summary>
    public double Power
    {
      get { return m_power; }
      set { m_power = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the engine speed at crankshaft coupling [rpm].
    /// </summary>
    public double Speed
    {
      get { return m_speed; }
      set { m_speed = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets the brake specific fuel consumption [g/kWh].
    /// </summary>
    public double BrakeSpecFuelConsumptionTot
    {
      get { return m_bsfcTot; }
    }

    /// <summary>Gets the brake specific fuel consumption including pillot fuel[g/kWh].
    /// </summary>
    public double BrakeSpecFuelConsumptionTotPol
    {
      get { return m_bsfcTotPol; }
    }

    /// <summary>Gets the brake specific fuel consumption including pillot fuel[g/kWh].
    /// </summary>
    public double BrakeSpecFuelConsumptionPol
    {
      get { return m_bsfcPol; }
    }

    /// <summary>Gets the brake specific pilot fuel consumption [g/kWh].
    /// </summary>
    public double BrakeSpecPilotFuelConsumption
    {
      get { return m_bspfc; }
    }

    /// <summary>Gets the brake specific energy consumption [kW/kW].
    /// </summary>
    public double BrakeSpecEnergyConsumption
    {
      get { return m_bsec; }
    }

    /// <summary>Gets the brake specific air consumption [kg/kWh].
    /// </summary>
    public double BrakeSpecAirConsumption
    {
      get { return m_bsac; }
    }

    /// <summary>Gets the brake specific exhaust mass flow [kg/kWh].
    /// </summary>
    public double BrakeSpecExhaustMassFlow
    {
      get { return m_besb; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the urea consumption [g/s].
    /// </summary>
    public double UreaConsumption
    {
      get { return m_xu; }
      set { m_xu = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets the air flow at output [kg/s].
    /// </summary>
    public double AirMassFlow
    {
      get { return m_bsac * m_power / 3600.0; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets the exhaust mass flow at output [kg/s].
    /// </summary>
    public double ExhaustMassFlow
    {
      get { return m_besb * m_power / 3600.0; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the injected fuel mass flow [kg/s].
    /// </summary>
    public double FuelMassFlowPol
    {
      get { return m_xFuelPol; }
      set { m_xFuelPol = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the W20+ injected fuel mass flow for initial phase [%].
    /// </summary>
    public double FuelMassFlowIniPol
    {
      get { return m_xFuelIniPol; }
      set { m_xFuelIniPol = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets the injected pilot fuel mass flow for W20+ dual-fuel case [kg/s].
    /// </summary>
    public double PilotFuelMassFlow
    {
      get { return m_xPilFuel; }
      set { m_xPilFuel = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the injected fuel mass flow [kg/s].
    /// </summary>
    public double FuelMassFlow
    {
      get { return m_xFuel; }
      set { m_xFuel = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the injected fuel mass flow for initial phase [%].
    /// </summary>
    public double FuelMassFlowIni
    {
      get { return m_xFuelIni; }
      set { m_xFuelIni = value; }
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
      get { return m_gasFuelInfo; }
      set { m_gasFuelInfo = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets the hot side active area.
    /// </summary>
    public double ActiveArea
    {
      get { return m_activeArea; }
      private set { m_activeArea = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the rated power [kW].
    /// </summary>
    public double Power100
    {
      get { return m_power100; }
      set { m_power100 = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the rate 1 power [kW].
    /// </summary>
    public double PowerR1
    {
      get { return m_powerR1; }
      set { m_powerR1 = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the rate 4 power [kW].
    /// </summary>
    public double PowerR4
    {
      get { return m_powerR4; }
      set { m_powerR4 = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the rated speed [rpm].
    /// </summary>
    public double Speed100
    {
      get { return m_speed100; }
      set { m_speed100 = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the rate 1 speed [rpm].
    /// </summary>
    public double SpeedR1
    {
      get { return m_speedR1; }
      set { m_speedR1 = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the rate 4 speed [rpm].
    /// </summary>
    public double SpeedR4
    {
      get { return m_speedR4; }
      set { m_speedR4 = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the cylinder bore [m].
    /// </summary>
    public double Bore
    {
      get { return m_bore; }
      set { m_bore = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the piston stroke [m].
    /// </summary>
    public double Stroke
    {
      get { return m_stroke; }
      set { m_stroke = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the number of cylinders.
    /// </summary>
    public double CylinderNumber
    {
      get { return m_cylinderNumber; }
      set { m_cylinderNumber = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the mean effective pressure [MPa].
    /// </summary>
    public double MeanEffectivePressure
    {
      get { return m_mep; }
      set { m_mep = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the mean effective pressure [MPa].
    /// Rating conditions at rated load
    /// </summary>
    public double MeanEffectivePressure100
    {
      get { return m_mep100; }
      set { m_mep100 = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the mean effective pressure [MPa].
    /// Rating conditions at partial rate 1
    /// </summary>
    public double MeanEffectivePressureR1
    {
      get { return m_mepR1; }
      set { m_mepR1 = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the mean effective pressure [MPa].
    /// Rating conditions at partial rate 4
    /// </summary>
    public double MeanEffectivePressureR4
    {
      get { return m_mepR4; }
      set { m_mepR4 = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets the mean piston speed [m/s]
    /// </summary>
    public double MeanPistonSpeed
    {
      get { return m_mps; }
      set { m_mps = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets the real political ratio [-].
    /// </summary>
    public double RealPoliticalRatio
    {
      get { return m_realThermalRatio; }
      private set { m_realThermalRatio = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets a value indicating whether calculation has any
    /// reference condition setting when selecting the condition unit.
    /// </summary>
    public bool CppSelected
    {
      get { return m_cppSelected; }
      set { m_cppSelected = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets a value indicating whether Dual-Fuel gas type.
    /// </summary>
    public bool IsDualFuelGasType
    {
      get { return m_isDualFuelGasType; }
      set { m_isDualFuelGasType = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets or sets a value indicating whether Variable Compression
    /// Ration (VCR).
    /// </summary>
    public bool IsVcr
    {
      get { return m_isVcr; }
      set { m_isVcr = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets model name.
    /// </summary>
    public string Name
    {
      get { return m_name; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets exhaust radiant heat [kW].
    /// </summary>
    public double ExAcHeat
    {
      get { return m_q_ex; }
      private set { m_q_ex = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets residual heat [kW].
    /// </summary>
    public double ResidualHeat
    {
      get { return m_q_res; }
      private set { m_q_res = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets radiation heat [kW].
    /// </summary>
    public double RadiationHeat
    {
      get { return m_q_rad; }
      private set { m_q_rad = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets cooling water jackets heat [kW].
    /// </summary>
    public double CoolWaterJackHeat
    {
      get { return m_q_wj; }
      private set { m_q_wj = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets cooling water jackets heat [kW].
    /// </summary>
    public double CoolWaterJackHeatWithMargin
    {
      get { return m_q_wjM; }
      private set { m_q_wjM = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets lub oil pistons heat [kW].
    /// </summary>
    public double LubOilPistHeat
    {
      get { return m_q_lo_p; }
      private set { m_q_lo_p = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets lub oil pistons heat [kW].
    /// </summary>
    public double LubOilPistHeatWithMargin
    {
      get { return m_q_lo_pM; }
      private set { m_q_lo_pM = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets lub oil friction heat [kW].
    /// </summary>
    public double LubOilFricHeat
    {
      get { return m_q_lo_f; }
      private set { m_q_lo_f = value; }
    }

    //----------------------------------------------------------------

    /// <summary>Gets lub oil friction heat [kW].
    /// </summary>
    public double LubOilFricHeatWithMargin
    {
      get { return m_q_lo_fM; }
      private set { m_q_lo_fM = value; }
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
    /// <summary>Reference performance data of the current load and the two ambient conditions.
    /// </summary>
    private PerformanceData m_referenceData;
    private AmbientCondition m_currentCondition;
    private AmbientCondition m_referenceCondition;
    private double m_heatMarginJacket;
    private double m_heatMarginLubOil;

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
      m_modeName = engineModeName;
      m_fuelMode = engineFuelMode;
      m_cppSelected = inputSelection.Engine.Specification.Contains(EngineSpecification.Cpp);
      m_isVcr = inputSelection.Engine.Specification.Contains(EngineSpecification.Vcr);
      // Rating point (CMCR) of the selection, bore and stroke of the type and the cylinder number.
      m_power100 = Converter.ConvertFromSi(UnitsOfMeasure.Kilowatt, inputSelection.Power.Value);
      m_speed100 = Converter.ConvertFromSi(UnitsOfMeasure.Rpm, inputSelection.Speed.Value);
      m_bore = inputSelection.EngineType.TypeSpecification.Bore;
      m_stroke = inputSelection.EngineType.TypeSpecification.Stroke;
      m_cylinderNumber = inputSelection.Cylinder.Number;
      m_mep100 = ComputeMeanEffectivePressure(m_power100, m_speed100);
      m_heatMarginJacket = inputSelection.EngineType.TypeSpecification.HeatMarginJacket;
      m_heatMarginLubOil = inputSelection.EngineType.TypeSpecification.HeatMarginLuboil;
      // Heat radiated by the engine surface [kW].
      m_q_rad = inputSelection.Cylinder.HeatRadiation;
    }

    /// <summary>Two-stroke mean effective pressure [bar]: P = pme * Vs * z * n / 60.
    /// </summary>
    private double ComputeMeanEffectivePressure(double power, double speed)
    {
      double sweptVolume = Math.PI / 4 * m_bore * m_bore * m_stroke;
      return power * 1000 * 60 / (sweptVolume * m_cylinderNumber * speed) / 1e5;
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
      m_referenceData = referencePerformanceData;
      double load = referencePerformanceData.LoadPercentage / 100.0;
      // Fixed pitch propeller: speed follows the propeller law P ~ n^3; CPP runs at constant speed.
      m_power = load * m_power100;
      m_speed = m_cppSelected ? m_speed100 : m_speed100 * Math.Pow(load, 1.0 / 3.0);
      m_mep = ComputeMeanEffectivePressure(m_power, m_speed);
      m_mps = 2 * m_stroke * m_speed / 60;
      m_bsfcPol = referencePerformanceData.Bsfcp;
      m_bspfc = referencePerformanceData.Bspc;
    }

    //----------------------------------------------------------------

    /// <summary>Initializes calculation conditions of the engine at defined ambient condition.
    /// </summary>
    /// <param name="currentCondition">Ambient condition of current load</param>
    /// <param name="referenceCondition">Ambient condition of reference load</param>
    public void InitCondition(AmbientCondition currentCondition, AmbientCondition referenceCondition)
    {
      m_currentCondition = currentCondition;
      m_referenceCondition = referenceCondition;
    }

    //----------------------------------------------------------------

    /// <summary>Calculates fuel consumption e.g. ISO SMCR, NCR, part power rating, etc.
    /// </summary>
    /// <param name="coolerOutletGas">Boundary condition at cooler outlet</param>
    public void Compute(Gas coolerOutletGas)
    {
      // Scavenge air temperature change against the reference (cooler water inlet plus approach).
      double dtScav = coolerOutletGas.Temperature - (m_referenceCondition.WaterTempBeforeSac + Default.ScavAirCoolerApproach);
      double dtAir = m_currentCondition.AirTemperatureBeforeBlower - m_referenceCondition.AirTemperatureBeforeBlower;
      m_xFuel = m_bsfcTot * m_power / 3.6e6;
      m_xPilFuel = m_bspfc * m_power / 3.6e6;
      m_xu = m_referenceData.Urea * m_power / 3600.0;
      m_bsec = m_bsfcTot / 3.6e6 * Constants.LhvMdo / 1000.0;
      m_lambda = m_bsac / (m_bsfcTot / 1000.0);
      m_beforeState = new StateGas((Gas)coolerOutletGas.Clone());
      m_afterState = new StateGas(GasType.ExhaustGas);
      m_afterState.Gas.ChangeMassFlow(ExhaustMassFlow);
      m_afterState.Gas.ChangePressure(m_referenceData.Pebt * 1e5);
      m_afterState.Gas.ChangeTemperature(m_referenceData.Tebt + Constants.T0C + Default.ExhaustTemperatureAirCorrection * dtAir
                                                                            + Default.ExhaustTemperatureWaterCorrection * dtScav);
      ComputeHeatBalance();
    }

    //----------------------------------------------------------------

    /// <summary>Calculate engine fuel consumption from condition change
    /// </summary>
    /// <param name="dtScav">Temperature change at torching model</param>
    /// <param name="dpBack">Back pressure change</param>
    public void ComputeFuelFromConditionChange(double dtScav, double dpBack)
    {
      // Fuel consumption corrected from the reference to the current ambient condition.
      double dtAir = m_currentCondition.AirTemperatureBeforeBlower - m_referenceCondition.AirTemperatureBeforeBlower;
      double dpBaro = m_currentCondition.BarometricPressure - m_referenceCondition.BarometricPressure;
      m_bsfcTot = m_referenceData.Bsfc * (1 + Default.BsfcAirTemperatureCorrection * dtAir
                                            + Default.BsfcCoolingWaterCorrection * dtScav
                                            + Default.BsfcBarometricPressureCorrection * dpBaro
                                            + Default.BsfcBackPressureCorrection * dpBack);
      m_bsfcTotPol = m_bsfcTot + m_bsfcPol;
      // The air mass taken in follows the air density at the blower inlet (p/T).
      m_bsac = m_referenceData.Bsac * (m_currentCondition.BarometricPressure / m_referenceCondition.BarometricPressure)
                                    * (m_referenceCondition.AirTemperatureBeforeBlower / m_currentCondition.AirTemperatureBeforeBlower);
      m_besb = m_bsac + m_bsfcTot / 1000.0;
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
      // The heat to jacket water, piston cooling oil and lubricating oil (shares of the power in
      // the reference data) follows the fuel burnt.
      double fuelRatio = m_bsfcTot / m_referenceData.Bsfc;
      m_q_wj = m_referenceData.Qjac * m_power * fuelRatio;
      m_q_lo_p = m_referenceData.Qpst * m_power * fuelRatio;
      m_q_lo_f = m_referenceData.Qlub * m_power * fuelRatio;
      m_q_wjM = m_q_wj * (1 + m_heatMarginJacket);
      m_q_lo_pM = m_q_lo_p * (1 + m_heatMarginLubOil);
      m_q_lo_fM = m_q_lo_f * (1 + m_heatMarginLubOil);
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
