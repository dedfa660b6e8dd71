/*
 * Keeps the auxiliary-system panels and the project's shared InputSelection in step. Panel edits
 * are written into InputSelection, then this controller's matching change event and the input
 * selection's engine-changed event are raised. Shaft power takes one path:
 * PowerCalculator.GetShaftPower works from the two stored powers, and SetShaftPower files the
 * result into a slot chosen by an integer index and then refreshes the shaft generator power.
 * Validating exhaust gas or steam data either just refreshes that generator power or, when SFOC
 * calculation is on, runs the full recalculation on a BackgroundWorker whose completion raises
 * CoolingSystemChanged again. The three starting-air setters rebuild a working starting-air
 * object, recompute StartingAirInfo from its valves and store it before notifying subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.StaticClasses;
using GarneLio.GTD.DataAccessLayer;
using GarneLio.GTD.Infra.Logger;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// Controller for the auxiliary systems. It holds no settings of its own: every getter and
    /// setter goes through the project's InputSelection, so all views and controllers of the
    /// project share one state.
    /// </summary>
    public sealed class AuxiliaryController : BaseController
    {

        #region Field Definitions

        public readonly double BoilerAuxPowerFractionCmcr;
        /// <summary>
        /// Working starting-air object. Each of the three starting-air setters rebuilds it before
        /// calling CalculateStartingAirInfo, which reads it, so it stays null until one of those
        /// setters has run.
        /// </summary>
        private StartingAir _startingAir;
        private readonly int _powerIndex;
        /// <summary>
        /// Both stored powers start at 0 and are written only by SetShaftPower, with index 1 for
        /// the shaft power and index 2 for the gas shaft power. Every recalculation passes them to
        /// PowerCalculator.GetShaftPower and then to PowerFraction.UpdateShaftGeneratorPower.
        /// </summary>
        private double _shaftPower;
        private double _gasShaftPower;
        #endregion

        #region Constructors

        public AuxiliaryController(InputSelection inputSelection, RepositoryPool dataRepositoryPool)
            : base(inputSelection, dataRepositoryPool)
        {
            // The boiler's auxiliary power is taken as 1 % of the CMCR power: the value is in
            // percent (the ventilation panel takes 0.01 of it and stores it as a percentage).
            BoilerAuxPowerFractionCmcr = 1.0;
        }

        /// <summary>
        /// The shaft powers taken off the engine.
        /// </summary>
        public PowerFraction PowerFraction { get; } = new PowerFraction();

        #endregion

        #region Event Handler Delegates

        /// <summary>
        /// Recomputes the shaft power from the two stored powers and files it as IShaftPower (index
        /// 3). GetShaftPower is evaluated as an argument, before SetShaftPower's own try. The catch
        /// here therefore also swallows its failures, and the raiser of the event never sees them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnIShaftPowerUpdated(object sender, EventArgs e)
        {


            try
            {
                SetShaftPower(PowerCalculator.GetShaftPower(_shaftPower, _gasShaftPower), 3);
                return;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Files the result under index 2, which overwrites _gasShaftPower itself. The new value is
        /// then already used by the UpdateShaftGeneratorPower call inside SetShaftPower and by
        /// every later GetShaftPower call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGasShaftPowerUpdated(object sender, EventArgs e)
        {
            if (!IsDualFuelGasType())
            {
                return;
            }

            try
            {
                SetShaftPower(PowerCalculator.GetShaftPower(_shaftPower, _gasShaftPower), 2);
                return;
            }
            catch
            {
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRShaftPowerUpdated(object sender, EventArgs e)
        {
            SetShaftPower(PowerCalculator.GetShaftPower(_shaftPower, _gasShaftPower), 4);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDShaftPowerUpdated(object sender, EventArgs e)
        {
            SetShaftPower(PowerCalculator.GetShaftPower(_shaftPower, _gasShaftPower), 5);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnQShaftPowerUpdated(object sender, EventArgs e)
        {
            SetShaftPower(PowerCalculator.GetShaftPower(_shaftPower, _gasShaftPower), 6);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEpsShaftPowerUpdated(object sender, EventArgs e)
        {
            SetShaftPower(PowerCalculator.GetShaftPower(_shaftPower, _gasShaftPower), 8);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPShaftPowerUpdated(object sender, EventArgs e)
        {
            SetShaftPower(PowerCalculator.GetShaftPower(_shaftPower, _gasShaftPower), 7);
            return;
        }

        /// <summary>
        /// Runs when the background power calculation ends. SetShaftPower catches and logs its own
        /// exceptions, so e.Error is set only when GetShaftPower itself threw inside DoWork. In
        /// that case the error is logged and no event follows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NotifyWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LoggerHandler.SaveVirtualLog(e.Error.ToString());
                return;
            }

            LoggerHandler.SaveVirtualLog("Dispatcher.PowerCalc Worker Completed");
            // On success, CoolingSystemChanged subscribers are notified a second time, after the
            // refresh the Validate method already raised, now with the recalculated value in
            // PowerFraction.
            OnCoolingSystemChanged(EventArgs.Empty);
        }

        #endregion

        #region Events
        /// <summary>
        /// Each event has a private On method that calls its subscribers with this controller as
        /// sender and does nothing when nobody has subscribed. Some Inform methods further down
        /// raise the same events with ?.Invoke instead.
        /// </summary>
        public event EventHandler CoolingSystemChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCoolingSystemChanged(EventArgs a)
        {
            if (CoolingSystemChanged != null)
            {
                CoolingSystemChanged(this, a);
            }
        }
        public event EventHandler LubricatingOilSystemChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLubricatingOilSystemChanged(EventArgs a)
        {
            if (LubricatingOilSystemChanged != null)
            {
                LubricatingOilSystemChanged(this, a);
            }
        }
        public event EventHandler TurboChargerChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTurboChargerChanged(EventArgs a)
        {
            if (TurboChargerChanged != null)
            {
                TurboChargerChanged(this, a);
            }
        }
        public event EventHandler StartingAirChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnStartingAirChanged(EventArgs a)
        {
            if (StartingAirChanged != null)
            {
                StartingAirChanged(this, a);
            }
        }
        public event EventHandler FuelOilChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFuelOilChanged(EventArgs a)
        {
            if (FuelOilChanged != null)
            {
                FuelOilChanged(this, a);
            }
        }
        public event EventHandler ExhaustGasChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExhaustGasChanged(EventArgs a)
        {
            if (ExhaustGasChanged != null)
            {
                ExhaustGasChanged(this, a);
            }
        }
        public event EventHandler LpScrChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLpScrChanged(EventArgs a)
        {
            if (LpScrChanged != null)
            {
                LpScrChanged(this, a);
            }
        }
        public event EventHandler ScrubberChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnScrubberChanged(EventArgs a)
        {
            if (ScrubberChanged != null)
            {
                ScrubberChanged(this, a);
            }
        }
        public event EventHandler WhrSystemChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWhrSystemChanged(EventArgs a)
        {
            if (WhrSystemChanged != null)
            {
                WhrSystemChanged(this, a);
            }
        }
        public event EventHandler VentilationChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnVentilationChanged(EventArgs a)
        {
            if (VentilationChanged != null)
            {
                VentilationChanged(this, a);
            }
        }
        public event EventHandler IcerChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnIcerChanged(EventArgs a)
        {
            if (IcerChanged != null)
            {
                IcerChanged(this, a);
            }
        }
        public event EventHandler ActivateWhr;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnActivateWhr(EventArgs a)
        {
            if (ActivateWhr != null)
            {
                ActivateWhr(this, a);
            }
        }
        public event EventHandler DeactivateWhr;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeactivateWhr(EventArgs a)
        {
            if (DeactivateWhr != null)
            {
                DeactivateWhr(this, a);
            }
        }
        public event EventHandler ActivateScrLp;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnActivateScrLp(EventArgs a)
        {
            if (ActivateScrLp != null)
            {
                ActivateScrLp(this, a);
            }
        }
        public event EventHandler DeactivateScrLp;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeactivateScrLp(EventArgs a)
        {
            if (DeactivateScrLp != null)
            {
                DeactivateScrLp(this, a);
            }
        }
        public event EventHandler ActivateScrubber;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnActivateScrubber(EventArgs a)
        {
            if (ActivateScrubber != null)
            {
                ActivateScrubber(this, a);
            }
        }
        public event EventHandler DeactivateScrubber;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeactivateScrubber(EventArgs a)
        {
            if (DeactivateScrubber != null)
            {
                DeactivateScrubber(this, a);
            }
        }
        public event EventHandler ActivateFuelGas;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnActivateFuelGas(EventArgs a)
        {
            if (ActivateFuelGas != null)
            {
                ActivateFuelGas(this, a);
            }
        }
        public event EventHandler DeactivateFuelGas;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeactivateFuelGas(EventArgs a)
        {
            if (DeactivateFuelGas != null)
            {
                DeactivateFuelGas(this, a);
            }
        }
        public event EventHandler ActivateIcer;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnActivateIcer(EventArgs a)
        {
            if (ActivateIcer != null)
            {
                ActivateIcer(this, a);
            }
        }
        public event EventHandler DeActivateIcer;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeActivateIcer(EventArgs a)
        {
            if (DeActivateIcer != null)
            {
                DeActivateIcer(this, a);
            }
        }
        public event EventHandler SpcSelected;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSpcSelected(EventArgs a)
        {
            if (SpcSelected != null)
            {
                SpcSelected(this, a);
            }
        }
        public event EventHandler SpcNotSelected;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSpcNotSelected(EventArgs a)
        {
            if (SpcNotSelected != null)
            {
                SpcNotSelected(this, a);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Raises this controller's CoolingSystemChanged before the input selection's
        /// engine-changed event. Every Validate method except the parameterless
        /// ValidateScrubberChanges, and each starting-air setter, ends its input step here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshCoolingSystem()
        {
            OnCoolingSystemChanged(EventArgs.Empty);
            InputSelection.RaiseEngineChangedEvent();
        }

        /// <summary>
        /// Stores the object first and raises the event after it, so a subscriber that calls
        /// GetExhaustGasInfo from its handler already gets the new object. The LpScr and scrubber
        /// setters below keep the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetExhaustGasInfo(ExhaustGasInfo exhaustGasInfo, bool validated = false)
        {
            InputSelection.ExhaustGasInfo = exhaustGasInfo;
            OnExhaustGasChanged(EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetWhrSteamInfo(WasteHeatRecoverySteamInfo whrSteamInfo, bool validated = false)
        {
            // Writes into the existing WasteHeatRecoveryInfo instead of replacing it. A null
            // WasteHeatRecoveryInfo makes this line throw before WhrSystemChanged is raised.
            InputSelection.WasteHeatRecoveryInfo.WhrSteamInfo = whrSteamInfo;
            OnWhrSystemChanged(EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetLpScrInfo(LpScrInfo lpScrInfo, bool validated = false)
        {
            InputSelection.LpScrInfo = lpScrInfo;
            OnLpScrChanged(EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetScrubberInfo(ScrubberInfo scrubberInfo, bool validated = false)
        {
            InputSelection.ScrubberInfo = scrubberInfo;
            OnScrubberChanged(EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshTurboCharger()
        {
            OnTurboChargerChanged(EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshStartingAir()
        {
            OnStartingAirChanged(EventArgs.Empty);
        }

        /// <summary>
        /// The caller must have built _startingAir first. The StartingAirInfo constructor runs
        /// outside the try, so its failures go to the caller instead of the log.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StartingAirInfo CalculateStartingAirInfo()
        {
            var startingAirInfo = new StartingAirInfo(_startingAir, InputSelection.Engine.Specification);
            // Any failure of the valve check below is logged. The caller then gets a
            // StartingAirInfo whose PisMaxAirPressure and Result keep whatever the StartingAirInfo
            // constructor set.
            try
            {
                // Takes the highest PIS maximum pressure over all valves, counting a valve without
                // a value as 0. The appended 1.0 keeps Max from throwing on an empty valve list
                // and acts as a floor. For example, valve values 0 and 0.8 give 1.0, and values 25
                // and 30 give 30.
                var maximumAirPressure = (from sav in _startingAir.StartingAirValvesEntity
                                          let p = sav.PISMaxPressureValue?.Value ?? 0
                                          select p).Concat(new[] { 1.0 }).Max();

                // The total inertia comes from the valve list, the receiver volume, and the
                // outside pressure and temperature, with the pressure just found as the last
                // argument. Any failure here jumps to the catch before either result is stored.
                var result = PowerCalculator.CalculateStartingAirTotalInertia(_startingAir.StartingAirValvesEntity,
                    _startingAir.ReceiverVolume.Value,
                    _startingAir.OutSidePressure.Value,
                    _startingAir.OutSideTemperature.Value,
                    maximumAirPressure);

                // Both values are assigned only after both computations have succeeded, so a
                // failure never leaves one of them updated and the other not.
                startingAirInfo.PisMaxAirPressure = maximumAirPressure;
                startingAirInfo.Result = result;
            }
            catch (Exception exception)
            {
                LoggerHandler.SaveVirtualLog(exception.ToString());
            }

            return startingAirInfo;
        }

        /// <summary>
        /// Runs the same index-3 recalculation as OnIShaftPowerUpdated on a BackgroundWorker, so
        /// GetShaftPower, SetShaftPower and the PowerFraction writes happen off the calling thread.
        /// Each call creates its own worker, and nothing waits for an earlier one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PowerCalculationExecution()
        {
            var worker = new BackgroundWorker();
            worker.DoWork += (sender, args) => SetShaftPower(PowerCalculator.GetShaftPower(_shaftPower, _gasShaftPower), 3);
            worker.RunWorkerCompleted += NotifyWorkerCompleted;
            // RunWorkerAsync returns at once. The Validate method that called this finishes before
            // the new value is in PowerFraction, and NotifyWorkerCompleted reports the end.
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// The index chooses where the value goes. 1 and 2 replace the stored shaft and gas shaft
        /// powers. 3, 4, 5, 6, 7 and 8 fill the I, R, D, Q, P and EPs slots of PowerFraction. Any
        /// other index stores nothing, but the shaft generator power is still refreshed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetShaftPower(double shaftPower, int powerIndex)
        {
            try
            {
                switch (powerIndex)
                {
                    case 1:
                        _shaftPower = shaftPower;
                        break;
                    case 2:
                        _gasShaftPower = shaftPower;
                        break;
                    case 3:
                        PowerFraction.IShaftPower = shaftPower;
                        break;
                    case 4:
                        PowerFraction.RShaftPower = shaftPower;
                        break;
                    case 5:
                        PowerFraction.DShaftPower = shaftPower;
                        break;
                    case 6:
                        PowerFraction.QShaftPower = shaftPower;
                        break;
                    case 7:
                        PowerFraction.PShaftPower = shaftPower;
                        break;
                    case 8:
                        PowerFraction.EPsShaftPower = shaftPower;
                        break;
                }

                // Runs after every index, with the stored powers as they are at this moment. For
                // example, after index 2 with value 5 it is passed a gas shaft power of 5. If a
                // PowerFraction setter above throws, this step is skipped and the exception is
                // logged.
                PowerFraction.UpdateShaftGeneratorPower(_shaftPower, _gasShaftPower);
            }

            catch (Exception exception)
            {
                LoggerHandler.SaveVirtualLog(exception.ToString());
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Hands disposal to the base controller and does nothing else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            base.Dispose();
        }

        #endregion

        #region Getters

        /// <summary>
        /// Each getter reads straight from the shared InputSelection on every call, so it reflects
        /// changes made by any controller of the project. No value is cached here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CoolingSystem GetActiveCoolingSystem()
        {
            return InputSelection.CoolingSystem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LubricatingOilSystem GetActiveLubricatingOilSystem()
        {
            return InputSelection.LubricatingOilSystem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TurboCharger GetActiveTurboCharger()
        {
            return InputSelection.TurboCharger;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FuelOilInfo GetFuelOilInfo()
        {
            return InputSelection.FuelOilInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExhaustGasInfo GetExhaustGasInfo()
        {
            return InputSelection.ExhaustGasInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LpScrInfo GetLpScrInfo()
        {
            return InputSelection.LpScrInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ScrubberInfo GetScrubberInfo()
        {
            return InputSelection.ScrubberInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StartingAirInfo GetStartingAirInfo()
        {
            return InputSelection.StartingAirInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WasteHeatRecoveryInfo GetWasteHeatRecoveryInfo()
        {
            return InputSelection.WasteHeatRecoveryInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GasFuelInfo GetGasFuelInfo()
        {
            return InputSelection.GasFuelInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VentilationInfo GetVentilationInfo()
        {
            return InputSelection.VentilationInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EgrInfo GetEgrInfo()
        {
            return InputSelection.EgrInfo;
        }

        /// <summary>
        /// Returns false rather than null when the engine or its specification list is missing,
        /// because the ?. chain then yields null and null == true is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetIcerDieselInfo()
        {
            // The engine is ICE-ready when it has either ICER specification.
            return InputSelection.Engine?.Specification?.Any(item => item == EngineSpecification.Icer || item == EngineSpecification.IcerOe) == true;
        }

        /// <summary>
        /// Returns null when no engine is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<EngineSpecification> GetOptionsInfo()
        {
            return InputSelection.Engine?.Specification;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EngineType GetEngineType()
        {
            return InputSelection.EngineType;
        }

        /// <summary>
        /// Returns 0 when no power is set, so callers always get a number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetPowerCmcr()
        {
            return InputSelection.Power?.Value ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetNamePowerTurbine()
        {
            // With two turbines (a power turbine and a steam turbine in the waste heat recovery)
            // the first turbine's label is used. Otherwise the generic label is used.
            if (InputSelection.WasteHeatRecoveryInfo?.PowerTurbine != null && InputSelection.WasteHeatRecoveryInfo.SteamTurbine != null)
            {
                return ApplicationConstants.PowerTurbine1;
            }

            return ApplicationConstants.PowerTurbineText;
        }

        #endregion

        #region UserPanelAvailability

        /// <summary>
        /// Each panel availability check returns true without reading any input, so every panel is
        /// offered whatever the engine or its specification.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsWhrPanelAvailable()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsIcerPanelAvailable()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsGasFuelPanelAvailable()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsScrLpAvailable()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsScrHpAvailable()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsIscrAvailable()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsSpcAvailable()
        {
            return true;
        }

        #endregion


        #region DetectedAvailability
        /// <summary>
        /// Returns true without looking at the engine, so the guard in OnGasShaftPowerUpdated lets
        /// every call through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsDualFuelGasType()
        {
            return true;
        }
        #endregion

        #region InformChange

        /// <summary>
        /// The Inform methods let other parts of the program raise the same events that this class
        /// raises internally. Every change the panels report marks the results for recomputing
        /// (Changed of the input selection), once per change: the Validate and starting air
        /// methods through RefreshCoolingSystem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InformCoolingSystemChanged()
        {
            CoolingSystemChanged?.Invoke(this, EventArgs.Empty);
            InputSelection.RaiseEngineChangedEvent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InformLubOilSystemChanged()
        {
            LubricatingOilSystemChanged?.Invoke(this, EventArgs.Empty);
            InputSelection.RaiseEngineChangedEvent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InformFuelOilInfoChanged()
        {
            FuelOilChanged?.Invoke(this, EventArgs.Empty);
            InputSelection.RaiseEngineChangedEvent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InformWasteHeatRecoveryInfoChanged()
        {
            WhrSystemChanged?.Invoke(this, EventArgs.Empty);
            InputSelection.RaiseEngineChangedEvent();
        }

        /// <summary>
        /// Logs the feed pressure and methane number before handing over to the base controller's
        /// handling. A null GasFuelInfo throws on the log line, so neither the base call nor the
        /// engine-changed event happens. It raises no event declared in this class directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InformGasFuelInfoChanged()
        {
            GasFuelInfo gasFuelInfo = InputSelection.GasFuelInfo;
            LoggerHandler.SaveVirtualLog("GasFuelInfo Changed GasFeedPressure = " + gasFuelInfo.GasFeedPressure + " and " + "MethaneNumber = " + gasFuelInfo.MethaneNumber + ",");
            base.InformGasFuelInfoChanged();
            InputSelection.RaiseEngineChangedEvent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InformVentilationChanged()
        {
            VentilationChanged?.Invoke(this, EventArgs.Empty);
            InputSelection.RaiseEngineChangedEvent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InformIcerChanged()
        {
            IcerChanged?.Invoke(this, EventArgs.Empty);
            InputSelection.RaiseEngineChangedEvent();
        }

        #endregion

        #region ValidateChanges
        /// <summary>
        /// The order matters. The new data is stored and announced first, then the cooling refresh
        /// marks the project changed, and only then are shaft powers handled. With UseSfocCalc off,
        /// only the shaft generator power is refreshed from the stored powers. With it on, the
        /// index-3 recalculation runs in the background, and CoolingSystemChanged fires again when
        /// it succeeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ValidateExhaustGasChanges(ExhaustGasInfo changedExhaustGasInfo)
        {
            SetExhaustGasInfo(changedExhaustGasInfo, true);
            RefreshCoolingSystem();

            if (ApplicationGlobalSettingsHelper.UseSfocCalc == false)
            {
                PowerFraction.UpdateShaftGeneratorPower(_shaftPower, _gasShaftPower);
                return;
            }

            PowerCalculationExecution();
        }

        /// <summary>
        /// Follows the same sequence as ValidateExhaustGasChanges for the steam part of waste heat
        /// recovery, including the UseSfocCalc switch between the synchronous refresh and the
        /// background recalculation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ValidateWhrSteamInfoChanges(WasteHeatRecoverySteamInfo changedWhrSteamInfo)
        {
            SetWhrSteamInfo(changedWhrSteamInfo, true);
            RefreshCoolingSystem();

            if (ApplicationGlobalSettingsHelper.UseSfocCalc == false)
            {
                PowerFraction.UpdateShaftGeneratorPower(_shaftPower, _gasShaftPower);
                return;
            }

            PowerCalculationExecution();
        }

        /// <summary>
        /// The LpScr and scrubber validations store and announce the data and refresh cooling, but
        /// they leave the shaft powers untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ValidateLpScrChanges(LpScrInfo lpScrInfo)
        {
            SetLpScrInfo(lpScrInfo, true);
            RefreshCoolingSystem();
        }

        /// <summary>
        /// Stores again the object already held by the input selection, so the only effects are the
        /// LpScrChanged event and the cooling refresh.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ValidateLpScrChanges()
        {
            LpScrInfo lpScrInfo = InputSelection.LpScrInfo;
            SetLpScrInfo(lpScrInfo, true);
            RefreshCoolingSystem();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ValidateScrubberChanges(ScrubberInfo scrubberInfo)
        {
            SetScrubberInfo(scrubberInfo, true);
            RefreshCoolingSystem();
        }

        /// <summary>
        /// Unlike its LpScr counterpart, this raises the engine-changed event directly instead of
        /// going through RefreshCoolingSystem, so CoolingSystemChanged is not raised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ValidateScrubberChanges()
        {
            ScrubberInfo scrubberInfo = InputSelection.ScrubberInfo;
            SetScrubberInfo(scrubberInfo);
            InputSelection.RaiseEngineChangedEvent();
        }
        /// <summary>
        /// Each starting-air setter follows one order. It rebuilds _startingAir from the cylinder
        /// and the stored entries, overrides one value, recomputes and stores StartingAirInfo, and
        /// then raises the turbocharger, starting-air and cooling events. Because the info is
        /// stored before any event, handlers read the new result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartingAirTotalInertiaChanged(double totalInertia)
        {
            // _startingAir is the starting air of the project's cylinder number with the project's
            // entries so far. It is set outside any try, so without a cylinder this throws to the
            // caller here.
            _startingAir = InputSelection.Cylinder.StartingAir.WithEntries(InputSelection.StartingAirInfo);
            _startingAir.TotalInertia.Value = totalInertia;
            InputSelection.StartingAirInfo = CalculateStartingAirInfo();
            RefreshTurboCharger();
            RefreshStartingAir();
            RefreshCoolingSystem();
        }
        /// <summary>
        /// Same sequence with the maximum air pressure. Like the inertia setter, it throws to the
        /// caller when the project has no cylinder, since _startingAir is rebuilt outside any try.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartingAirMaximumAirPressureChanged(double maximumAirPressure)
        {
            _startingAir = InputSelection.Cylinder.StartingAir.WithEntries(InputSelection.StartingAirInfo);
            _startingAir.MaximumAirPressure.Value = maximumAirPressure;
            InputSelection.StartingAirInfo = CalculateStartingAirInfo();
            RefreshTurboCharger();
            RefreshStartingAir();
            RefreshCoolingSystem();
        }
        /// <summary>
        /// Same sequence with the number of starts, which arrives as a double like the other two
        /// inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartingAirNumberOfStartsChanged(double numberOfStarts)
        {
            _startingAir = InputSelection.Cylinder.StartingAir.WithEntries(InputSelection.StartingAirInfo);
            _startingAir.NumberOfStarts.Value = numberOfStarts;
            InputSelection.StartingAirInfo = CalculateStartingAirInfo();
            RefreshTurboCharger();
            RefreshStartingAir();
            RefreshCoolingSystem();
        }
        #endregion
    }
}
