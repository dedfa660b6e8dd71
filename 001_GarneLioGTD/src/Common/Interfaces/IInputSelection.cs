using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Units;

namespace GarneLio.GTD.Common.Interfaces
{
    /// <summary>
    /// Defines the User input selection.
    /// </summary>
    public interface IInputSelection
    {
        /// <summary>
        /// Get or set the application release version.
        /// </summary>
        string ApplicationRelease { get; set; }

        /// <summary>
        /// Get or set the application release date.
        /// </summary>
        string ApplicationReleaseDate { get; set; }

        /// <summary>
        /// Get or set the project name.
        /// </summary>
        string ProjectName { get; set; }

        /// <summary>
        /// Get or set the owner.
        /// </summary>
        string Owner { get; set; }

        /// <summary>
        /// Get or set the yard.
        /// </summary>
        string Yard { get; set; }

        /// <summary>
        /// Gets or sets the output information.
        /// </summary>
        string SpecialOutputInformation { get; set; }

        /// <summary>
        /// Selected type of the engine.
        /// </summary>
        EngineType EngineType { get; }

        /// <summary>
        /// Selected engine with specification, ambient condition and base power.
        /// </summary>
        Engine Engine { get; }

        /// <summary>
        /// Selected fuel type for diesel engines.
        /// </summary>
        FuelType FuelType { get; }

        /// <summary>
        /// Name of the selected engine model.
        /// </summary>
        string ModelName { get; }

        /// <summary>
        /// Fuel the selected engine is computed for.
        /// </summary>
        CompatibilityFuel CompatibilityFuel { get; }

        /// <summary>
        /// Whether a dual fuel (gas injection) engine is selected.
        /// </summary>
        bool SelectedMEGI { get; }

        /// <summary>
        /// The engine the selection matches, with the flags of its engine row.
        /// </summary>
        EngineBestMatch EngineBestMatch { get; }

        /// <summary>
        /// Exhaust gas of the full-load references R1 and R3, filled by the computation.
        /// </summary>
        ReferenceExhaustGasData R1ExhaustGasData { get; set; }

        ReferenceExhaustGasData R3ExhaustGasData { get; set; }

        /// <summary>
        /// The load point the computation is at, as a fraction of MDorMCR.
        /// </summary>
        MDorMCRLoad MDorMCRLoad { get; }

        /// <summary>
        /// Selected cylinder for the calculation.
        /// <para>In AmbientLimited: singleselction only possible, selected cylinder is fixed to current engine</para>
        /// <para>In AmbientFull: multiselection possible</para>
        /// </summary>
        Cylinder Cylinder { get; }

        /// <summary>
        /// Selected product status.
        /// <para>In AmbientLimited: only product staus None is possible</para>
        /// </summary>
        ProductStatus ProductStatus { get; }

        /// <summary>
        /// Actual engine power.
        /// </summary>
        ValueWithUnit Power { get; }

        /// <summary>
        /// Actual engine speed.
        /// </summary>
        ValueWithUnit Speed { get; set; }

        /// <summary>
        /// List of ambient conditions.
        /// </summary>
        ObservableCollection<AmbientCondition> Conditions { get; }

        /// <summary>
        /// Actual reference ambient condition out of list.
        /// </summary>
        AmbientCondition ReferenceCondition { get; }

        /// <summary>
        /// Actual csr value out of selected ambient condition.
        /// </summary>
        double CsrValue { get; }

        /// <summary>
        /// Actual engine part load curve.
        /// </summary>
        List<double> PartLoadCurve { get; }

        /// <summary>
        /// Actual scavengeAir cooler.
        /// </summary>
        ScavengeAirCooler ScavengeAirCooler { get; }

        /// <summary>
        /// Actual number of scavengeAir coolers.
        /// </summary>
        int ScavengeAirCoolerNumber { get; }

        /// <summary>
        /// Actual turbocharger.
        /// </summary>
        TurboCharger TurboCharger { get; }

        /// <summary>
        /// Actual number of turbochargers.
        /// </summary>
        int TurbochargerNumber { get; }

        /// <summary>
        /// Actual cooling system.
        /// </summary>
        CoolingSystem CoolingSystem { get; }

        /// <summary>
        /// Actual lubricating oil system.
        /// </summary>
        LubricatingOilSystem LubricatingOilSystem { get; }

        /// <summary>
        /// Actual fuel oil system.
        /// </summary>
        FuelOilInfo FuelOilInfo { get; }

        /// <summary>
        /// Actual exhaust gas.
        /// </summary>
        ExhaustGasInfo ExhaustGasInfo { get; }

        /// <summary>
        /// Holds the available low pressure SCR info.
        /// </summary>
        LpScrInfo LpScrInfo { get; }        
        
        /// <summary>
        /// Actual scrubber.
        /// </summary>
        ScrubberInfo ScrubberInfo { get; }

        /// <summary>
        /// Actual starting air system.
        /// </summary>
        StartingAirInfo StartingAirInfo { get; }

        /// <summary>
        /// Actual waste heat recovery system.
        /// </summary>
        WasteHeatRecoveryInfo WasteHeatRecoveryInfo { get; }

        /// <summary>
        /// Actual gas fuel system.
        /// </summary>
        GasFuelInfo GasFuelInfo { get; }

        /// <summary>
        /// Actual Auxulira Blower.
        /// </summary>
        AuxiliaryBlower AuxiliaryBlower { get; }

        /// <summary>
        /// Auxiliary blower load switch.
        /// </summary>
        double AuxBlowerLoadSwitch { get; }

        /// <summary>
        /// Independent turbocharger cut off load.
        /// </summary>
        double TcCutOffLoadSwitch { get; }

        /// <summary>
        /// Actual ventilation.
        /// </summary>
        VentilationInfo VentilationInfo { get; }

        /// <summary>
        /// Actual Exhaust gas recirculation system.
        /// </summary>
        EgrInfo EgrInfo { get; }

        /// <summary>
        /// Identifies the engine as the project guide names it.
        /// </summary>
        ProjectGuideIdentification ProjectGuideIdentification { get; }

        #region ESPM test output

        /// <summary>
        /// The ambient condition the test output is written for.
        /// </summary>
        ConditionType AmbientCondition { get; set; }

        /// <summary>
        /// Whether the engine performance is taken from the ESPM data.
        /// </summary>
        bool EspmSelected { get; set; }

        /// <summary>
        /// Whether the scavenge air inlet cooler is in use.
        /// </summary>
        bool ScavAirInCooler { get; set; }

        /// <summary>
        /// Whether the charge air inlet cooler is in use.
        /// </summary>
        bool CharAirInCooler { get; set; }

        /// <summary>
        /// Whether a power take-off is in use.
        /// </summary>
        bool PtoSelected { get; set; }

        /// <summary>
        /// Whether the power take-off runs with high/low control.
        /// </summary>
        bool HighLowCtrlAtPtoSelected { get; set; }

        /// <summary>
        /// Whether the auxiliary blowers run.
        /// </summary>
        bool Auxblowers { get; set; }

        /// <summary>
        /// Whether only the maximum exhaust gas temperature limits the output.
        /// </summary>
        bool EspmOnlyMaxExhaustTemp { get; set; }

        /// <summary>
        /// Whether points in restricted areas of the rating field are written too.
        /// </summary>
        bool EspmIgnoreRestrictedAreaPoints { get; set; }

        /// <summary>
        /// Highest exhaust gas temperature allowed.
        /// </summary>
        ValueWithUnit MaxExhaustGasTemperature { get; set; }

        /// <summary>
        /// Mean effective pressure of the rating point.
        /// </summary>
        ValueWithUnit MeanEffPressure { get; set; }

        /// <summary>
        /// A copy for a computation of its own: changing it leaves this selection as it is.
        /// </summary>
        IInputSelection DeepCopy();

        #endregion

        #region Services

        /// <summary>
        /// Checks and keeps the user's licence.
        /// </summary>
        ILicenseService LicenseService { get; }

        /// <summary>
        /// Keeps the main input of the user, the licence text.
        /// </summary>
        ILicenseService MainInputService { get; }

        /// <summary>
        /// Builds the project's file name from the selected name components.
        /// </summary>
        IFileNameOptionService FileNameOptionService { get; }

        #endregion

        #region Events

        /// <summary>
        /// Most selection members here have only getters. Apart from the notifications of the
        /// Conditions collection itself, this event is the only change signal the interface offers.
        /// It carries plain EventArgs, so handlers cannot tell which value changed and must re-read
        /// whatever they depend on.
        /// </summary>
        event EventHandler Changed;
        #endregion
    }
}
