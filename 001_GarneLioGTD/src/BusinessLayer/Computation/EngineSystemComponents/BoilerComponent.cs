/*
 * Models the exhaust-gas boiler of an engine system as gas and liquid states before and after the
 * boiler, for a single-system or two-system layout. The main constructor picks the boiler type
 * from static data. InitLoad then builds the before states from reference performance data and
 * derives the after states and the LP steam state from them. Compute adjusts outlet pressures and
 * temperatures from the LP and HP evaporator steam states, then dispatches on the type. Compute
 * reads After, so InitLoad must run first, and the exhaust-boiler single-stage path also needs
 * ExhaustBeforeLp set.
 */
using System;
using System.Collections.Generic;
using GarneLio.GTD.Common.Constants;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.Common.EngineStaticData;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes;


namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents
{
    public class BoilerComponent : ICloneable
    {
        #region private fields

        /// <summary>
        /// Before and after states for the single-system layout, and their 2S counterparts for the
        /// two-system layout; InitLoad derives each after state from its before state.
        /// </summary>
        StateGasLiquid before;
        StateGasGas after;
        StateGasLiquidLiquid before2S;
        StateGasGasGas after2S;
        private double heatExchangedLp;
        private double heatExchangedHp;
        private double steamProduction;
        private double steamProductionReq;
        private double spp;
        private double efficiency;
        private double tempAfterBoilerSpp;
        private double serviceSteamLp;
        private double serviceSteamHp;
        private double enthalpyAvail;
        private double tempLossBeforeBoiler;
        private double sppWhr;
        BoilerType boilerType;
        /// <summary>
        /// Steam states after the LP and HP evaporators. When they are non-null, Compute sets the
        /// exhaust outlet and process temperatures 10 degrees above them, and for Boiler_1S also
        /// scales the pressures from them.
        /// </summary>
        public Gas SteamAfterEvaporatorLp;
        public Gas SteamAfterEvaporatorHp;
        /// <summary>
        /// Exhaust gas entering the LP stage; ComputeBoiler2S sets it and ComputeHeatExchangedLp
        /// reads its enthalpy, volume and density.
        /// </summary>
        public Gas ExhaustBeforeLp;
        private double exhaustTemperatureBeforeLp;
        private double exhaustPressureBeforeLp;
        /// <summary>
        /// Working values for the enthalpy-available and temperature-loss calculations;
        /// volumeGasBeforeBoiler multiplies both, and heatTransferFactor divides the temperature
        /// term.
        /// </summary>
        double volumeGasBeforeBoiler;
        double densityGasBeforeBoiler;
        double heatTransferFactor;
        double sppCheck;
        bool lpIterationRequired;
        #endregion
        #region properties
        public StateGasLiquid Before { get { return before; } set { before = value; } }
        public StateGasGas After { get { return after; } set { after = value; } }
        public StateGasLiquidLiquid Before2S { get { return before2S; } set { before2S = value; } }
        public StateGasGasGas After2S { get { return after2S; } set { after2S = value; } }
        public BoilerType Type { get { return boilerType; } set { boilerType = value; } }
        public double HeatExchangedLp { get { return heatExchangedLp; } set { heatExchangedLp = value; } }
        public double HeatExchangedHp { get { return heatExchangedHp; } set { heatExchangedHp = value; } }
        public double SteamProduction { get { return steamProduction; } set { steamProduction = value; } }
        public double SteamProductionReq { get { return steamProductionReq; } set { steamProductionReq = value; } }
        public double Spp { get { return spp; } set { spp = value; } }
        public double SppWhr { get { return sppWhr; } set { sppWhr = value; } }
        public double Efficiency { get { return efficiency; } set { efficiency = value; } }
        public double TempAfterBoilerSpp { get { return tempAfterBoilerSpp; } set { tempAfterBoilerSpp = value; } }
        public double ServiceSteamLp { get { return serviceSteamLp; } set { serviceSteamLp = value; } }
        public double ServiceSteamHp { get { return serviceSteamHp; } set { serviceSteamHp = value; } }
        public double EnthalpyAvail { get { return enthalpyAvail; } set { enthalpyAvail = value; } }
        public double TempLossBeforeBoiler { get { return tempLossBeforeBoiler; } set { tempLossBeforeBoiler = value; } }
        #endregion
        #region constructors
        /// <summary>
        /// Leaves Type at its default and all states null, so InitLoad must be called before
        /// Compute on an instance built this way.
        /// </summary>
        protected BoilerComponent()
        {
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="boilerComponent"></param>
        public BoilerComponent(BoilerComponent boilerComponent)
        {
            // Each non-null state is rebuilt through its own copy constructor so the copy and the
            // source do not share state objects; null states stay null.
            if (boilerComponent.Before != null)
                this.Before = new StateGasLiquid(boilerComponent.Before);
            if (boilerComponent.After != null)
                this.After = new StateGasGas(boilerComponent.After);
            if (boilerComponent.Before2S != null)
                this.Before2S = new StateGasLiquidLiquid(boilerComponent.Before2S);
            if (boilerComponent.After2S != null)
                this.After2S = new StateGasGasGas(boilerComponent.After2S);

            this.HeatExchangedLp = boilerComponent.HeatExchangedLp;
            this.HeatExchangedHp = boilerComponent.HeatExchangedHp;
            this.SteamProduction = boilerComponent.SteamProduction;
            this.SteamProductionReq = boilerComponent.SteamProductionReq;
            this.Spp = boilerComponent.Spp;
            this.Efficiency = boilerComponent.Efficiency;
            this.TempAfterBoilerSpp = boilerComponent.TempAfterBoilerSpp;
            this.ServiceSteamLp = boilerComponent.ServiceSteamLp;
            this.ServiceSteamHp = boilerComponent.ServiceSteamHp;
            this.EnthalpyAvail = boilerComponent.EnthalpyAvail;
            this.TempLossBeforeBoiler = boilerComponent.TempLossBeforeBoiler;
            // Gas fields are replaced by Clone results rather than shared references; a null
            // source field leaves the copy's field null.
            if (!(boilerComponent.ExhaustBeforeLp == null))
            {
                this.ExhaustBeforeLp = new Gas();
                this.ExhaustBeforeLp = (Gas)boilerComponent.ExhaustBeforeLp.Clone();
            }
            if (!(boilerComponent.SteamAfterEvaporatorLp == null))
            {
                this.SteamAfterEvaporatorLp = new Gas();
                this.SteamAfterEvaporatorLp = (Gas)boilerComponent.SteamAfterEvaporatorLp.Clone();
            }
            if (!(boilerComponent.SteamAfterEvaporatorHp == null))
            {
                this.SteamAfterEvaporatorHp = new Gas();
                this.SteamAfterEvaporatorHp = (Gas)boilerComponent.SteamAfterEvaporatorHp.Clone();
            }
            this.Type = boilerComponent.Type;

        }

        /// <summary>
        /// Main constructor
        /// </summary>
        /// <param name="inputSelection"></param>
        public BoilerComponent(IInputSelection inputSelection)
        {
            // Only the type is set here; the states and steam gases stay null until InitLoad.
            Type = StaticDataHandler.GetBoilerType(inputSelection);
        }
        #endregion

        /// <summary>
        /// Method for cloning
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return new BoilerComponent(this);
        }

        /// <summary>
        /// Method for initializing
        /// </summary>
        /// <param name="referencePerformanceData"></param>
        /// <param name="inputSelection"></param>
        public void InitLoad(PerformanceData referencePerformanceData, IInputSelection inputSelection)
        {
            // Before and Before2S come straight from the reference data and must exist before the
            // after states, which are constructed from them.
            Before = new StateGasLiquid(inputSelection, referencePerformanceData);
            Before2S = new StateGasLiquidLiquid(inputSelection, referencePerformanceData);

            After = new StateGasGas(Before);
            After2S = new StateGasGasGas(Before2S);
            // The LP steam state starts as a clone of the after process gas rather than the same
            // reference.
            SteamAfterEvaporatorLp = (Gas)After.process.Clone();
        }

        /// <summary>LP and HP steam pressure [Pa].</summary>
        public const double SteamPressureLp = 7e5;
        public const double SteamPressureHp = 10e5;

        /// <summary>
        /// Exhaust gas after the turbocharger at the performance data (turbine outlet temperature
        /// and back pressure of the reference condition).
        /// </summary>
        public static Gas ExhaustBeforeBoiler(IInputSelection inputSelection, PerformanceData performanceData)
        {
            // Pressure is the barometric pressure plus the exhaust back pressure of the reference
            // condition; temperature is Teat offset by Constants.T0C.
            Gas gas = new Gas(GasType.ExhaustGas);
            gas.ChangePressure(inputSelection.ReferenceCondition.BarometricPressure + inputSelection.ReferenceCondition.ExhaustGasBackPressure);
            gas.ChangeTemperature(performanceData.Teat + Constants.T0C);
            return gas;
        }

        /// <summary>
        /// Boiler water at the saturation temperature of the given pressure (Clausius-Clapeyron
        /// from 100 degC at 1.01325 bar, latent heat 2257 kJ/kg).
        /// </summary>
        public static Liquid FeedWater(double pressure)
        {
            Liquid water = new Liquid(LiquidType.Water);
            // Solves 1/T = 1/373.15 - R/(L*M) * ln(p/101325) for T. At p = 101325 the log is 0 and
            // T = 373.15; higher pressures give a higher saturation temperature.
            water.ChangeTemperature(1 / (1 / 373.15 - Constants.Runi / (2.257e6 * Constants.Mh2o) * Math.Log(pressure / 101325)));
            water.ChangePressure(pressure);
            return water;
        }

        /// <summary>
        /// Method for calculation
        /// </summary>
        /// <param name="boilerInlet"></param>
        /// <param name="admissionRate"></param>
        public void Compute(Gas boilerInlet, double admissionRate)
        {
            // Pressure scaling by fixed factors applies only to Boiler_1S: the process pressure
            // follows the HP steam pressure and the exhaust outlet pressure follows the LP steam
            // pressure, each skipped when that steam state is null.
            if (Type == BoilerType.Boiler_1S)
            {
                if (SteamAfterEvaporatorHp != null)
                    After.process.ChangePressure(SteamAfterEvaporatorHp.Pressure * 1.0261158131465514);
                if (SteamAfterEvaporatorLp != null)
                    After.exhaustOut.ChangePressure(SteamAfterEvaporatorLp.Pressure * 1.2687161196878533);
            }

            // Temperatures are set after the pressures, 10 degrees above the matching steam
            // temperature, for every boiler type.
            if (SteamAfterEvaporatorLp != null)
                After.exhaustOut.ChangeTemperature(SteamAfterEvaporatorLp.Temperature + 10);
            if (SteamAfterEvaporatorHp != null)
                After.process.ChangeTemperature(SteamAfterEvaporatorHp.Temperature + 10);

            // Dispatch by type: ExhaustBoiler_1S uses ExhaustBeforeLp and ignores boilerInlet, and
            // Boiler_2S uses boilerInlet. Other types, including Boiler_1S, stop after the state
            // adjustments above.
            if (Type == BoilerType.ExhaustBoiler_1S)
            {
                ComputeBoiler1S(ExhaustBeforeLp, admissionRate);
            }
            else if (Type == BoilerType.Boiler_2S)
            {
                ComputeBoiler2S(boilerInlet);
            }
        }
        #region private methods

        private void ComputeWasteHeatRecoveryHp(IInputSelection inputSelection, double admissionRate)
        {
            // Runs the evaporator tube against Before with an HP waste-heat-recovery module, then
            // adopts the module's Before state. The returned exchanged heat is subtracted directly
            // from that state's exhaust outlet temperature.
            var moduleWhr = new WasteHeatRecoveryModuleHp(inputSelection);
            SteamEvaporatorTube_R steamEvaporatorTube = new SteamEvaporatorTube_R();
            double exchangedHeat = steamEvaporatorTube.Process(inputSelection, moduleWhr, admissionRate, Before);
            Before = moduleWhr.Before;
            Before.exhaustOut.Temperature = Before.exhaustOut.Temperature - exchangedHeat;
        }

        private void ComputeSteamEvaporatorHp(IInputSelection inputSelection, double admissionRate)
        {
            var steamEvaporatorHp = new SteamEvaporatorHp(inputSelection);
            // Heat is computed on the current After. The evaporator's After then replaces both
            // After and After2S, and its steam production is stored in the field.
            HeatExchangedHp = steamEvaporatorHp.CalculateHeatExchanged(inputSelection, admissionRate, After);
            After = steamEvaporatorHp.After;
            After2S = steamEvaporatorHp.After;
            steamProduction = steamEvaporatorHp.SteamProduction;
            // For single-pressure engines, the water temperature of the 2S state is set 20 degrees
            // below its process temperature.
            if (inputSelection.EngineBestMatch.Row.IsSinglePress)
                After2S.waterIo.Temperature = After2S.process.Temperature - 20;
        }

        /// <summary>
        /// Specific method for boilers with 2 systems (NR and SR)
        /// </summary>
        /// <param name="inputSelection"></param>
        /// <param name="admissionRate"></param>
        private void ComputeTwoSystemBoiler(IInputSelection inputSelection, double admissionRate)
        {
            // Same tube-then-HP-evaporator sequence, but on Before directly: the exhaust outlet
            // temperature drops by the returned heat and the pressure by the tube's firstPressure,
            // with no single-pressure adjustment afterwards.
            SteamEvaporatorTube_R steamEvaporatorTube = new SteamEvaporatorTube_R();
            double exchangedHeat = steamEvaporatorTube.Process(inputSelection, new WasteHeatRecoveryModule(inputSelection), admissionRate, Before);
            Before.exhaustOut.Temperature -= exchangedHeat;
            Before.exhaustOut.Pressure -= steamEvaporatorTube.firstPressure;
            var steamEvaporatorHp = new SteamEvaporatorHp(inputSelection);
            HeatExchangedHp = steamEvaporatorHp.CalculateHeatExchanged(inputSelection, admissionRate, After);
            After = steamEvaporatorHp.After;
            After2S = steamEvaporatorHp.After;
            steamProduction = steamEvaporatorHp.SteamProduction;
        }

        /// <summary>
        /// 1S-boiler (configuration without SCR)
        /// </summary>
        /// <param name="tempExhaustBoilerInlet"></param>
        /// <param name="admissionRate"></param>
        private void ComputeBoiler1S(Gas tempExhaustBoilerInlet, double admissionRate)
        {
            // The heat is the enthalpy change from ExhaustBeforeLp to the after-boiler exhaust
            // outlet, so ExhaustBeforeLp must be non-null here. Example for the next step:
            // HeatExchangedLp = -1000, SteamEnthalpy = 2700, WaterHeatCapacity = 4.19 and a liquid
            // 60 degrees above T0C give 1000 / (2700 - 251.4) ≈ 0.408.
            ComputeHeatExchangedLp(After.exhaustOut);
            // Steam raised from feed water by the heat taken from the exhaust gas.
            SteamProduction = -HeatExchangedLp / (Default.SteamEnthalpy - Default.WaterHeatCapacity * (Before.Liquid.Temperature - Constants.T0C));
        }

        /// <summary>
        /// 2S-boiler (configuration with SCR)
        /// </summary>
        /// <param name="tempExhaustBoilerInlet"></param>
        private void ComputeBoiler2S(Gas tempExhaustBoilerInlet)
        {
            // Lowers the 2S water temperature by 20 on every call, so repeated calls keep lowering
            // it.
            After2S.waterIo.Temperature -= 20;
            ExhaustBeforeLp = new Gas();
            // Cloned before the next line lowers the inlet temperature, so ExhaustBeforeLp keeps
            // the original value while the caller's Gas object ends up 10 degrees cooler.
            ExhaustBeforeLp = (Gas)tempExhaustBoilerInlet.Clone();
            tempExhaustBoilerInlet.Temperature -= 10;
        }

        /// <summary>
        /// Method for heat exchanged at low pressure steam evaporator
        /// </summary>
        /// <param name="outletState"></param>
        private void ComputeHeatExchangedLp(Gas outletState)
        {
            // Outlet minus inlet specific enthalpy, times volume and density, times a unit factor.
            // A cooler outlet gives a negative result, which ComputeBoiler1S negates into positive
            // steam production.
            heatExchangedLp = (outletState.SpecEnthalpy - ExhaustBeforeLp.SpecEnthalpy) * ExhaustBeforeLp.Volume * ExhaustBeforeLp.Density * Constants.ExhaustGas.HeatToEnthalpy;
            HeatExchangedLp = heatExchangedLp;
        }

        private double CalculateBoilerEfficiency(double effGen, double enthAvaila)
        {
            // Example: effGen 0.97, HeatExchangedLp 300, HeatExchangedHp 200 and enthAvaila 1000
            // give 0.97 * 500 / 1000 = 0.485.
            double efficiency = (effGen * (HeatExchangedLp + HeatExchangedHp)) / enthAvaila;
            return efficiency;
        }

        private double CalculateEnthalpyAvailable(double enthalpyDifference, double admissionRate)
        {
            // Example: a difference of 200, a volume of 50000 and admissionRate 0.5 give 200 *
            // 50000 * 1e-6 * 0.5 = 5.
            double enthalpyAvailable = enthalpyDifference * volumeGasBeforeBoiler * 0.000001 * admissionRate;
            return enthalpyAvailable;
        }

        private List<double> CalculateTempLossBeforeBoiler(IInputSelection inputSelection, double admissionRate)
        {
            // Returns two values in fixed order: index 0 is the temperature loss, and index 1 is
            // the available enthalpy per unit load and volume, divided by 1000.
            List<double> tempsAndEnthalpyAvail = new List<double>(2);
            double r3ExGasTemp = inputSelection.R3ExhaustGasData.ExhaustGasTemperature;
            double r3ExGasTempBoiler = StaticDataHandler.GetExhaustGasTemperature(inputSelection, Constants.BoilerExhaustTemperatureExtraCoords.Y, Constants.BoilerExhaustTemperatureExtraCoords.X);
            EnthalpyAvail = ((inputSelection.R1ExhaustGasData.ExhaustGasEnthalpyExTCOutlet - inputSelection.R1ExhaustGasData.ExhaustGasEnthalpyBoilerInlet) * volumeGasBeforeBoiler * 0.000001) * admissionRate;
            double enthalpyAvail = CalculateEnthalpyAvailable(inputSelection.R1ExhaustGasData.ExhaustGasEnthalpyExTCOutlet - inputSelection.R1ExhaustGasData.ExhaustGasEnthalpyBoilerInlet, admissionRate);
            // Boiler heat-exchange efficiency uses a fixed 0.97 factor against that available
            // enthalpy.
            double effHeatExchBoiler = CalculateBoilerEfficiency(0.97, enthalpyAvail);
            // Temperature term: the total LP+HP heat divided by load, gas volume, emulated
            // specific heat capacity, efficiency and heatTransferFactor.
            double tempBeforeBoiler = (HeatExchangedLp + HeatExchangedHp) / (inputSelection.MDorMCRLoad.Load * volumeGasBeforeBoiler * inputSelection.R1ExhaustGasData.ExhaustGasSpecificHeatCapacityEmulated * effHeatExchBoiler * heatTransferFactor);
            // Also updates TempLossBeforeBoiler, which reads the same field. The loss adds the
            // difference between the boiler-position exhaust temperature from static data and the
            // R3 exhaust temperature.
            tempLossBeforeBoiler = (r3ExGasTempBoiler - r3ExGasTemp) + tempBeforeBoiler;
            double convEnthAvailToKw = enthalpyAvail / (inputSelection.MDorMCRLoad.Load * volumeGasBeforeBoiler) / 1000;
            tempsAndEnthalpyAvail.Add(tempLossBeforeBoiler);
            tempsAndEnthalpyAvail.Add(convEnthAvailToKw);
            return tempsAndEnthalpyAvail;
        }
        #endregion
    }
}
