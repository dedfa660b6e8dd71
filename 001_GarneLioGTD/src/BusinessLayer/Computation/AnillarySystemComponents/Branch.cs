namespace GarneLio.GTD.BusinessLayer.Computation.AnillarySystemComponents
{
    using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes;
    using GarneLio.GTD.Common.DataObjects;
    using GarneLio.GTD.Common.Enums;

    public class Receiver : System.ICloneable
    {
        public double Capacity { get; set; }
        public double Number { get; set; }
        /// <summary>
        /// Protected, so only derived classes can create a Receiver without an input selection.
        /// </summary>
        protected Receiver() { }
        /// <summary>
        /// Receiver volume [m3] for the project's starting air entries (number of starts, air
        /// pressure, total inertia), shared by the receivers.
        /// </summary>
        public Receiver(GarneLio.GTD.Common.Interfaces.IInputSelection inputSelection)
        {
            Number = Default.StartingAirReceiverNumber;
            Capacity = Figures(inputSelection).AirReceiverCapacity / Number;
        }
        public object Clone() => MemberwiseClone();

        /// <summary>
        /// The starting air figures of the project's entries on the starting air data of its
        /// cylinder number.
        /// </summary>
        internal static StartingAirInfo Figures(GarneLio.GTD.Common.Interfaces.IInputSelection inputSelection) =>
            new StartingAirInfo(inputSelection.Cylinder.StartingAir.WithEntries(inputSelection.StartingAirInfo), inputSelection.Engine.Specification);
    }

    public class SteamTurbine : System.ICloneable
    {
        public StateGas Before { get; set; }
        public StateGas After { get; set; }
        public double IsentropicEfficiency { get; set; }
        public double MechanicalEfficiency { get; set; }
        public double EffectivePower { get; set; }
        /// <summary>
        /// Private, so code outside the class can neither read nor change the turbine type.
        /// </summary>
        private SteamTurbineType Type { get; set; }
        /// <summary>
        /// The turbine data of the project; null leaves the efficiencies as they are set.
        /// </summary>
        private GarneLio.GTD.Common.DataObjects.SteamTurbine data;
        /// <summary>Outlet pressure [Pa] of a low pressure turbine: the condenser's.</summary>
        public const double CondenserPressure = 6500;
        /// <summary>
        /// A high pressure turbine expands to the boiler's low pressure steam, a low pressure
        /// turbine to the condenser.
        /// </summary>
        public SteamTurbine(GarneLio.GTD.Common.Enums.SteamTurbineType steamTurbineType)
        {
            Type = steamTurbineType;
            After = new StateGas(GasType.WetSteam);
            After.Gas.ChangePressure(Type == SteamTurbineType.HighPressure ? EngineSystemComponents.BoilerComponent.SteamPressureLp : CondenserPressure);
        }
        public SteamTurbine(GarneLio.GTD.Common.Enums.SteamTurbineType steamTurbineType, GarneLio.GTD.Common.Interfaces.IInputSelection inputSelection) : this(steamTurbineType)
        {
            data = inputSelection.WasteHeatRecoveryInfo.SteamTurbine;
            IsentropicEfficiency = data.IsentropicEfficiencyLoad100;
            MechanicalEfficiency = data.MechanicalEfficiencyLoad100;
        }
        /// <summary>
        /// The inlet steam (its mass flow [kg/s]) expands isentropically to the pressure of After,
        /// less the isentropic efficiency, which with the mechanical efficiency the turbine data
        /// give at 50 % and 100 % load (linear in the load [%] between and beyond); EffectivePower
        /// [kW] is the shaft power after the mechanical losses.
        /// </summary>
        public void Compute(GarneLio.GTD.BusinessLayer.Common.Gas inletGas, double load)
        {
            if (data != null)
            {
                IsentropicEfficiency = data.IsentropicEfficiencyLoad50 + (data.IsentropicEfficiencyLoad100 - data.IsentropicEfficiencyLoad50) * (load - 50) / 50;
                MechanicalEfficiency = data.MechanicalEfficiencyLoad50 + (data.MechanicalEfficiencyLoad100 - data.MechanicalEfficiencyLoad50) * (load - 50) / 50;
            }
            Before = new StateGas((GarneLio.GTD.BusinessLayer.Common.Gas)inletGas.Clone());
            double kappa = inletGas.IsentropicCoefficient;
            double isentropic = inletGas.Temperature * System.Math.Pow(After.Gas.Pressure / inletGas.Pressure, (kappa - 1) / kappa);
            After.Gas.ChangeMassFlow(inletGas.MassFlow);
            After.Gas.ChangeTemperature(inletGas.Temperature - IsentropicEfficiency * (inletGas.Temperature - isentropic));
            EffectivePower = inletGas.MassFlow * (inletGas.SpecEnthalpy - After.Gas.SpecEnthalpy) / 1000.0 * MechanicalEfficiency;
        }
        public object Clone()
        {
            SteamTurbine steamTurbine = (SteamTurbine)MemberwiseClone();
            steamTurbine.Before = (StateGas)Before?.Clone();
            steamTurbine.After = (StateGas)After.Clone();
            return steamTurbine;
        }
    }

    public class Bypass : System.ICloneable
    {
        public OutletManifold Inlet { get; set; }
        public InletManifold Outlet { get; set; }
        /// <summary>
        /// Protected, so only derived classes can create a Bypass without a liquid type or states.
        /// </summary>
        protected Bypass() { }
        public Bypass(LiquidType liquidType) { }
        public Bypass(StateLiquid inletState, StateLiquid outletState, double branchFlowRate) { }
        public object Clone() => null;
        public void SetFlow() { }
    }

    public class Heater : System.ICloneable
    {
        public StateLiquid Before { get; set; }
        public StateLiquid After { get; set; }
        public double HeatFlow100 { get; private set; }
        /// <summary>
        /// HeatFlow is get-only, so it can be assigned only in a constructor; the Set methods below
        /// cannot change it afterwards.
        /// </summary>
        public double HeatFlow { get; }
        protected Heater() { }
        public Heater(double heatFlow100, LiquidType liquidType)
        {
            HeatFlow100 = heatFlow100;
            HeatFlow = heatFlow100;
        }
        public Heater(StateLiquid stateBefore, StateLiquid stateAfter) { }
        public Heater(double heatFlow100, StateLiquid stateBefore) { }
        public object Clone() => null;
        public void SetTempAfterFromHeat(double heatFlow) { }
        public void SetTempBeforeAndFlowFromHeat(double heatFlow, double volumeFlow) { }
        public void SetFlowFromHeat(double heatFlow) { }
    }

    /// <summary>
    /// Unlike the other parts here, HeatExchanger does not implement ICloneable, so it cannot be
    /// copied through that interface.
    /// </summary>
    public class HeatExchanger
    {
        public StateLiquidLiquid Before { get; set; }
        public StateLiquidLiquid After { get; set; }
        public double HeatFlow { get; set; }
        /// <summary>
        /// These private setters mean the rated heat flow, the efficiencies and DtLog100 can be
        /// changed only from inside this class.
        /// </summary>
        public double HeatFlow100 { get; private set; }
        public double Efficiency { get; private set; }
        public double Efficiency100 { get; private set; }
        public double DtLog100 { get; private set; }
        public HeatExchanger(double heatFlow100, LiquidType liquidTypeHt, LiquidType liquidTypeLt)
        {
            HeatFlow100 = heatFlow100;
            HeatFlow = heatFlow100;
        }
        public void Init() { }
        public void SetTempAfterFromHeat(bool isHtCircuit) { }
        public void SetFlowFromHeat(bool isHtCircuit) { }
    }

    public class OutletManifold : System.ICloneable
    {
        public StateLiquid Before { get; set; }
        public StateLiquid After { get; set; }
        public StateLiquid Branch { get; set; }
        protected OutletManifold() { }
        public OutletManifold(LiquidType liquidType) { }
        public OutletManifold(StateLiquid stateLiquid, double branchFlowRate) { }
        public object Clone() => null;
    }
}
