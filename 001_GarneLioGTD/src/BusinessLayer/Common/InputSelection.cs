namespace GarneLio.GTD.BusinessLayer.Common
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Xml.Serialization;

    using GarneLio.GTD.Common.DataObjects;
    using GarneLio.GTD.Common.Enums;
    using GarneLio.GTD.Common.Interfaces;
    using GarneLio.GTD.Tools;

    /// <summary>
    /// Struct class implementing IInputSelection
    /// </summary>
    [Serializable]
    public class InputSelection : IInputSelection, IFileNameOptionService
    {
        /// <summary>
        /// Backing field of ReferenceCondition
        /// </summary>
        private AmbientCondition referenceCondition;

        /// <summary>
        /// Backing field of Iso25Condition
        /// </summary>
        private AmbientCondition iso25Condition;

        /// <summary>
        /// Backing fields of the project preferences ProjectName, Owner and Yard
        /// </summary>
        private string projectName, owner, yard;

        /// <summary>
        /// ApplicationRelease used for the project
        /// </summary>
        [XmlAttribute("ApplicationRelease")]
        public string ApplicationRelease { get; set; }

        /// <summary>
        /// ApplicationReleaseDate used for the project
        /// </summary>
        [XmlAttribute("ApplicationReleaseDate")]
        public string ApplicationReleaseDate { get; set; }

        /// <summary>
        /// Value about the name of the Project; setting it raises ProjectPreferencesChanged
        /// </summary>
        [XmlAttribute("ProjectName")]
        public string ProjectName
        {
            get { return this.projectName; }
            set { this.projectName = value; this.OnProjectPreferencesChanged(EventArgs.Empty); }
        }

        /// <summary>
        /// Value about the name of the Owner; setting it raises ProjectPreferencesChanged
        /// </summary>
        public string Owner
        {
            get { return this.owner; }
            set { this.owner = value; this.OnProjectPreferencesChanged(EventArgs.Empty); }
        }

        /// <summary>
        /// Value about the name of the Yard; setting it raises ProjectPreferencesChanged
        /// </summary>
        public string Yard
        {
            get { return this.yard; }
            set { this.yard = value; this.OnProjectPreferencesChanged(EventArgs.Empty); }
        }

        /// <summary>
        /// Catch all string to add extra info to ouput docs as required by customer
        /// </summary>
        public string SpecialOutputInformation { get; set; }

        /// <summary>
        /// Type or configuration of the engine (e.g. SEII, ME-GI-TS)
        /// </summary>
        [XmlElement("EngineType")]
        public EngineType EngineType
        {
            get;
            set;
        }

        /// <summary>
        /// Engine object
        /// </summary>
        [XmlElement("Engine")]
        public Engine Engine
        {
            get;
            set;
        }

        /// <summary>
        /// Cylinder object
        /// </summary>
        [XmlElement("Cylinder")]
        public Cylinder Cylinder
        {
            get;
            set;
        }

        /// <summary>
        /// Product Status (High Output, Standard, General Specification)
        /// </summary>
        public ProductStatus ProductStatus { get; set; }

        /// <summary>
        /// Fuel type of the Engine
        /// </summary>
        [XmlAttribute("FuelType")]
        public FuelType FuelType { get; set; }

        /// <summary>
        /// Name of the selected engine model
        /// </summary>
        [XmlIgnore]
        public string ModelName => this.EngineType?.Name;

        /// <summary>
        /// Fuel the engine is computed for (the selected fuel type)
        /// </summary>
        [XmlIgnore]
        public CompatibilityFuel CompatibilityFuel => new CompatibilityFuel { Fuel = this.FuelType };

        /// <summary>
        /// Whether a dual fuel (gas injection) engine is selected: any fuel but diesel
        /// </summary>
        [XmlIgnore]
        public bool SelectedMEGI => this.FuelType != FuelType.Diesel;

        /// <summary>
        /// The engine the selection matches, with the flags of its engine row
        /// </summary>
        [XmlIgnore]
        public EngineBestMatch EngineBestMatch => new EngineBestMatch(this);

        /// <summary>
        /// Exhaust gas of the full-load references R1 and R3, filled by the computation
        /// </summary>
        [XmlIgnore]
        public ReferenceExhaustGasData R1ExhaustGasData { get; set; }

        [XmlIgnore]
        public ReferenceExhaustGasData R3ExhaustGasData { get; set; }

        /// <summary>
        /// The load point the computation is at, as a fraction of MDorMCR
        /// </summary>
        [XmlIgnore]
        public MDorMCRLoad MDorMCRLoad { get; } = new MDorMCRLoad();

        /// <summary>
        /// Resulted engine power
        /// </summary>
        [XmlElement("Power")]
        public ValueWithUnit Power
        {
            // Null after ClearAllProperties, so readers must check before use.
            get;
            set;
        }

        /// <summary>
        /// Resulted engine speed
        /// </summary>
        [XmlElement("Speed")]
        public ValueWithUnit Speed
        {
            // Null after ClearAllProperties, so readers must check before use.
            get;
            set;
        }

        /// <summary>
        /// Ambient condition(s)
        /// </summary>
        [XmlArray("AmbientConditions")]
        [XmlArrayItem("AmbientCondition")]
        public ObservableCollection<AmbientCondition> Conditions
        {
            // Replacing the collection through this setter detaches it from
            // OnConditionsCollectionChanged. Setting it to null makes ClearAllProperties throw at
            // Conditions.Clear.
            get;
            set;
        }

        /// <summary>
        /// Reference condition for the project (project preferences settings)
        /// </summary>
        [XmlElement("ReferenceCondition")]
        public AmbientCondition ReferenceCondition
        {
            // Returns null after ClearAllProperties, and nothing outside the constructor can set
            // it again. Being get-only, it is skipped by XmlSerializer despite the XmlElement
            // attribute.
            get { return this.referenceCondition; }
        }

        /// <summary>
        /// Engine project guide like condition (part load calculation)
        /// </summary>
        [XmlElement("Iso25Condition")]
        public AmbientCondition Iso25Condition
        {
            // Returns null after ClearAllProperties, and nothing outside the constructor can set
            // it again. Being get-only, it is skipped by XmlSerializer despite the XmlElement
            // attribute.
            get { return this.iso25Condition; }
        }

        /// <summary>
        /// CSR value [%] CSR= McR / Prated * 100
        /// </summary>
        public double CsrValue { get; set; }

        /// <summary>
        /// Collection of part loads used for the simulation
        /// </summary>
        [XmlArray("PartLoads")]
        [XmlArrayItem("PartLoad")]
        public List<double> PartLoadCurve
        {
            // Setting this to null makes ClearAllProperties throw at PartLoadCurve.Clear.
            get;
            set;
        }

        /// <summary>
        /// Selected TurboCharger object
        /// </summary>
        [XmlElement("TurboCharger")]
        public TurboCharger TurboCharger { get; set; }

        /// <summary>
        /// Selected TurboCharger number object
        /// </summary>
        [XmlAttribute("TurbochargerNumber")]
        public int TurbochargerNumber { get; set; }

        /// <summary>
        /// Selected ScavengeAirCooler object
        /// </summary>
        [XmlElement("ScavengeAirCooler")]
        public ScavengeAirCooler ScavengeAirCooler { get; set; }

        /// <summary>
        /// Selected ScavengeAirCooler number object
        /// </summary>
        [XmlAttribute("ScavengeAirCoolerNumber")]
        public int ScavengeAirCoolerNumber { get; set; }

        /// <summary>
        /// Gets or sets cooling system.
        /// </summary>
        [XmlElement("CoolingSystem")]
        public CoolingSystem CoolingSystem { get; set; }

        /// <summary>
        /// Gets or sets lubricating oil system.
        /// </summary>
        [XmlElement("LubricatingOilSystem")]
        public LubricatingOilSystem LubricatingOilSystem { get; set; }

        /// <summary>
        /// Gets or sets fuel oil info.
        /// </summary>
        [XmlElement("FuelOilInfo")]
        public FuelOilInfo FuelOilInfo { get; set; }

        /// <summary>
        /// Gets or sets exhaust gas info.
        /// </summary>
        [XmlElement("ExhaustGasInfo")]
        public ExhaustGasInfo ExhaustGasInfo { get; set; }

        /// <summary>
        /// Gets or sets lp scr info.
        /// </summary>
        [XmlElement("LpScrInfo")]
        public LpScrInfo LpScrInfo { get; set; }

        /// <summary>
        /// Gets or sets scrubber info.
        /// </summary>
        [XmlElement("ScrubberInfo")]
        public ScrubberInfo ScrubberInfo { get; set; }

        /// <summary>
        /// Gets or sets the starting air info.
        /// </summary>
        [XmlElement("StartingAirInfo")]
        public StartingAirInfo StartingAirInfo { get; set; }

        /// <summary>
        /// Gets or sets the WHR info.
        /// </summary>
        [XmlElement("WasteHeatRecoveryInfo")]
        public WasteHeatRecoveryInfo WasteHeatRecoveryInfo { get; set; }

        /// <summary>
        /// Gets or sets GasFuelInfo.
        /// </summary>
        [XmlElement("GasFuelInfo")]
        public GasFuelInfo GasFuelInfo { get; set; }

        /// <summary>
        /// Gets or sets the Auxiliary Blower.
        /// </summary>
        [XmlElement("AuxiliaryBlower")]
        public AuxiliaryBlower AuxiliaryBlower { get; set; }

        /// <summary>
        /// Gets or sets the Auxiliary Blower turn on/off load percentage [%].
        /// </summary>
        public double AuxBlowerLoadSwitch { get; set; }

        /// <summary>
        /// Gets or sets the turbocharger cut-off load percentage [%].
        /// </summary>
        public double TcCutOffLoadSwitch { get; set; }

        /// <summary>
        /// Gets or sets the Ventillation info.
        /// </summary>
        public VentilationInfo VentilationInfo { get; set; }

        /// <summary>
        /// Gets or sets the Egr info.
        /// </summary>
        public EgrInfo EgrInfo { get; set; }

        /// <summary>
        /// Gets the piston rod chosen for each cylinder.
        /// </summary>
        [XmlIgnore]
        public Dictionary<Cylinder, OptionItem<PistonRodCombination>> SelectedPistonRod { get; private set; }

        /// <summary>
        /// Gets the bore chosen for each cylinder.
        /// </summary>
        [XmlIgnore]
        public Dictionary<Cylinder, OptionItem<Bore>> SelectedBore { get; private set; }

        /// <summary>
        /// Gets the project guide designation: the number of cylinders and the engine type.
        /// </summary>
        [XmlIgnore]
        public ProjectGuideIdentification ProjectGuideIdentification
        {
            get { return new ProjectGuideIdentification { Designation = this.Cylinder?.Number + this.EngineType?.Name }; }
        }

        #region ESPM test output (not saved with the project)

        /// <summary>
        /// Gets or sets the ambient condition the test output is written for.
        /// </summary>
        [XmlIgnore]
        public ConditionType AmbientCondition { get; set; }

        /// <summary>
        /// Gets or sets whether the engine performance is taken from the ESPM data.
        /// </summary>
        [XmlIgnore]
        public bool EspmSelected { get; set; }

        /// <summary>
        /// Gets or sets whether the scavenge air inlet cooler is in use.
        /// </summary>
        [XmlIgnore]
        public bool ScavAirInCooler { get; set; }

        /// <summary>
        /// Gets or sets whether the charge air inlet cooler is in use.
        /// </summary>
        [XmlIgnore]
        public bool CharAirInCooler { get; set; }

        /// <summary>
        /// Gets or sets whether a power take-off is in use.
        /// </summary>
        [XmlIgnore]
        public bool PtoSelected { get; set; }

        /// <summary>
        /// Gets or sets whether the power take-off runs with high/low control.
        /// </summary>
        [XmlIgnore]
        public bool HighLowCtrlAtPtoSelected { get; set; }

        /// <summary>
        /// Gets or sets whether the auxiliary blowers run.
        /// </summary>
        [XmlIgnore]
        public bool Auxblowers { get; set; }

        /// <summary>
        /// Gets or sets whether only the maximum exhaust gas temperature limits the output.
        /// </summary>
        [XmlIgnore]
        public bool EspmOnlyMaxExhaustTemp { get; set; }

        /// <summary>
        /// Gets or sets whether points in restricted areas of the rating field are written too.
        /// </summary>
        [XmlIgnore]
        public bool EspmIgnoreRestrictedAreaPoints { get; set; }

        /// <summary>
        /// Gets or sets the highest exhaust gas temperature allowed.
        /// </summary>
        [XmlIgnore]
        public ValueWithUnit MaxExhaustGasTemperature { get; set; }

        /// <summary>
        /// Gets or sets the mean effective pressure of the rating point.
        /// </summary>
        [XmlIgnore]
        public ValueWithUnit MeanEffPressure { get; set; }

        #endregion

        #region Services (not saved with the project)

        /// <summary>
        /// The name components the file name is built from.
        /// </summary>
        private StringCollection selectedNameComponents = new StringCollection();

        /// <summary>
        /// Gets the licence service, the user permissions manager.
        /// </summary>
        [XmlIgnore]
        public ILicenseService LicenseService => UserPermissionsManager.Instance;

        /// <summary>
        /// Gets the service that keeps the licence text, the user permissions manager.
        /// </summary>
        [XmlIgnore]
        public ILicenseService MainInputService => UserPermissionsManager.Instance;

        /// <summary>
        /// Gets the file name service: this selection, which builds the name with the file name
        /// generator.
        /// </summary>
        [XmlIgnore]
        public IFileNameOptionService FileNameOptionService => this;

        /// <summary>
        /// Gets the file name the selected components give for this project.
        /// </summary>
        [XmlIgnore]
        public string FileName { get; private set; }

        /// <summary>
        /// Sets the components the file name is built from, in their order.
        /// </summary>
        public void SetSelectedNameComponent(IEnumerable<string> nameComponents)
        {
            this.selectedNameComponents = new StringCollection();
            this.selectedNameComponents.AddRange(nameComponents.ToArray());
        }

        /// <summary>
        /// Builds the file name again; without a selected engine there is none, as the name ends
        /// with the engine's specifications.
        /// </summary>
        public void UpdateFileName()
        {
            this.FileName = this.Engine == null ? null : GtdFileNameGenerator.Instance.GenerateFileName(this.selectedNameComponents, this);
        }

        #endregion

        #region Special output (not saved with the project)

        /// <summary>
        /// Gets or sets the engine, as the special output names it.
        /// </summary>
        [XmlIgnore]
        public Engine SelectedEngine
        {
            get { return this.Engine; }
            set { this.Engine = value; }
        }

        /// <summary>
        /// Gets or sets the lubricating oil system, as the special output names it.
        /// </summary>
        [XmlIgnore]
        public LubricatingOilSystem SystemOil
        {
            get { return this.LubricatingOilSystem; }
            set { this.LubricatingOilSystem = value; }
        }

        /// <summary>
        /// Gets or sets whether the engine has its own lubricating oil consumption; the special
        /// output keeps a system whose type matches it.
        /// </summary>
        [XmlIgnore]
        public bool LubOilOwnConsumption { get; set; }

        #endregion

        /// <summary>
        /// The project that holds this selection; set by its engine manager.
        /// </summary>
        [XmlIgnore]
        public GarneLio.GTD.BusinessLayer.InteractionLogic.ProjectManager Project { get; set; }

        /// <summary>
        /// Takes the engine with its engine type and tells the listeners of the engine.
        /// </summary>
        public void SetEngine(Engine engine)
        {
            this.EngineType = engine.EngineType;
            this.Engine = engine;
            this.OnEngineChanged(EventArgs.Empty);
            this.RaiseEngineChangedEvent();
        }

        /// <summary>
        /// Constructor of InputSelection
        /// </summary>
        public InputSelection()
        {
            // A new instance starts with an empty object for every subsystem and both conditions.
            // ClearAllProperties instead leaves those members null, so readers must handle both
            // states.
            this.PartLoadCurve = new List<double>();
            this.Conditions = new ObservableCollection<AmbientCondition>();
            // The handler is attached only here, to the collection created on the line above. If
            // the Conditions setter later assigns another collection, changes to that collection
            // no longer raise Changed.
            this.Conditions.CollectionChanged += this.OnConditionsCollectionChanged;
            this.referenceCondition = new AmbientCondition();
            this.iso25Condition = new AmbientCondition();
            this.TurboCharger = new TurboCharger();
            this.ScavengeAirCooler = new ScavengeAirCooler();
            this.CoolingSystem = new CoolingSystem();
            this.LubricatingOilSystem = new LubricatingOilSystem();
            this.FuelOilInfo = new FuelOilInfo();
            this.ExhaustGasInfo = new ExhaustGasInfo();
            this.LpScrInfo = new LpScrInfo();
            this.ScrubberInfo = new ScrubberInfo();
            this.StartingAirInfo = new StartingAirInfo();
            this.WasteHeatRecoveryInfo = new WasteHeatRecoveryInfo();
            this.GasFuelInfo = new GasFuelInfo();
            this.AuxiliaryBlower = new AuxiliaryBlower();
            this.VentilationInfo = new VentilationInfo();
            this.EgrInfo = new EgrInfo();
            this.SelectedPistonRod = new Dictionary<Cylinder, OptionItem<PistonRodCombination>>();
            this.SelectedBore = new Dictionary<Cylinder, OptionItem<Bore>>();
        }

        /// <summary>
        /// Copies the selection for a computation of its own. The part loads and conditions are new
        /// collections, so changing them leaves this selection as it is, and the copy's Changed
        /// event has no subscribers.
        /// </summary>
        public IInputSelection DeepCopy()
        {
            var copy = (InputSelection)this.MemberwiseClone();
            copy.PartLoadCurve = new List<double>(this.PartLoadCurve);
            copy.Conditions = new ObservableCollection<AmbientCondition>(this.Conditions);
            copy.Changed = null;
            return copy;
        }

        /// <summary>
        /// Reset the project to the initial state
        /// </summary>
        public void ClearAllProperties()
        {
            // Reference-typed selections are set to null here, not to fresh empty objects as in
            // the constructor.
            this.EngineType = null;
            this.Engine = null;
            this.Cylinder = null;
            // Default is the enum member whose underlying value is zero.
            this.ProductStatus = default;
            // Unlike the other value-typed members, which fall back to default, FuelType is reset
            // to Diesel (fuel oil) explicitly.
            this.FuelType = FuelType.Diesel;
            this.Power = null;
            this.Speed = null;
            // Clear raises a Reset notification even when the collection is already empty, so
            // Changed fires here. At that moment EngineType, Engine, Cylinder, Power and Speed are
            // already null, but the fields below still hold their old values. Handlers therefore
            // see a half-cleared selection.
            this.Conditions.Clear();
            // Only the constructor ever assigns this field a new instance. After a reset,
            // ReferenceCondition stays null for the rest of this object's life.
            this.referenceCondition = null;
            this.iso25Condition = null;
            this.CsrValue = default;
            // The list is emptied in place rather than replaced. Code still holding a reference to
            // it sees it become empty.
            this.PartLoadCurve.Clear();
            this.TurboCharger = null;
            // Both counts reset to zero, matching the null selections they belong to.
            this.TurbochargerNumber = default;
            this.ScavengeAirCooler = null;
            this.ScavengeAirCoolerNumber = default;
            this.CoolingSystem = null;
            this.LubricatingOilSystem = null;
            this.FuelOilInfo = null;
            this.ExhaustGasInfo = null;
            this.LpScrInfo = null;
            this.ScrubberInfo = null;
            this.StartingAirInfo = null;
            this.WasteHeatRecoveryInfo = null;
            this.GasFuelInfo = null;
            this.ProjectName = null;
            this.Owner = null;
            this.Yard = null;
            this.SpecialOutputInformation = null;
            this.AuxiliaryBlower = null;
            this.AuxBlowerLoadSwitch = default;
            this.TcCutOffLoadSwitch = default;
            this.VentilationInfo = null;
            this.EgrInfo = null;
        }

        /// <summary>
        /// Raises the Changed event.
        /// </summary>
        public void RaiseEngineChangedEvent()
        {
            // This raises only Changed. Subscribers of EngineChanged are not called by this
            // method.
            this.OnChanged(EventArgs.Empty);
        }

        /// <summary>
        ///  Occurs when the input selection has finished loading, when the collection changes,
        ///  an item is added, removed, or changed inside collection, Engine Type changes, Engine changes
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// Raises the Changed event.
        /// </summary>
        /// <param name="a">EventArgs</param>
        private void OnChanged(EventArgs a)
        {
            // Copy to a temporary variable to be thread-safe.
            var handler = this.Changed;
            // Handlers run synchronously on the caller's thread. An exception thrown by a handler
            // propagates to the code that triggered the change.
            handler?.Invoke(this, a);
        }

        /// <summary>
        ///  Occurs when the interaction between user and GUI is finished and the ProjectPreferencesChanged is fired
        /// </summary>
        public event EventHandler ProjectPreferencesChanged;

        /// <summary>
        /// Raises the ProjectPreferencesChanged event.
        /// </summary>
        /// <param name="a">EventArgs</param>
        private void OnProjectPreferencesChanged(EventArgs a)
        {
            // Copy to a temporary variable to be thread-safe.
            var handler = this.ProjectPreferencesChanged;
            handler?.Invoke(this, a);
        }

        /// <summary>
        /// Occurs when the Csr value changes.
        /// </summary>
        public event EventHandler CsrChanged;

        /// <summary>
        /// Marks an updated change of the value of the Csr (used for Nominal Rating to prevent negative results)
        /// </summary>
        /// <param name="a">EventArgs</param>
        private void OnCsrChanged(EventArgs a)
        {
            // Copy to a temporary variable to be thread-safe.
            var handler = this.CsrChanged;
            handler?.Invoke(this, a);
        }

        /// <summary>
        /// Occurs when value of Cylinder changes.
        /// </summary>
        public event EventHandler CylinderChanged;

        /// <summary>
        /// Marks an updated change of the value of the Cylinder
        /// </summary>
        /// <param name="a">EventArgs</param>
        private void OnCylinderChanged(EventArgs a)
        {
            // Copy to a temporary variable to be thread-safe.
            var handler = this.CylinderChanged;
            handler?.Invoke(this, a);
        }

        /// <summary>
        /// Occurs when value of EngineType changes.
        /// </summary>
        public event EventHandler EngineTypeChanged;

        /// <summary>
        /// Marks an updated change of the value of the EngineType
        /// </summary>
        /// <param name="a">EventArgs</param>
        private void OnEngineTypeChanged(EventArgs a)
        {
            // Copy to a temporary variable to be thread-safe.
            var handler = this.EngineTypeChanged;
            handler?.Invoke(this, a);
        }

        /// <summary>
        /// Occurs when value of Engine changes.
        /// </summary>
        public event EventHandler EngineChanged;

        /// <summary>
        /// Marks an updated change of the value of the Engine
        /// </summary>
        /// <param name="a">EventArgs</param>
        private void OnEngineChanged(EventArgs a)
        {
            // Copy to a temporary variable to be thread-safe.
            var handler = this.EngineChanged;
            handler?.Invoke(this, a);
        }

        /// <summary>
        /// Occurs when value of cooling system changes.
        /// </summary>
        public event EventHandler CoolingSystemChanged;

        /// <summary>
        /// Marks an updated change of the value of cooling system
        /// </summary>
        /// <param name="a">EventArgs</param>
        private void OnCoolingSystemChanged(EventArgs a)
        {
            // Copy to a temporary variable to be thread-safe.
            var handler = this.CoolingSystemChanged;
            handler?.Invoke(this, a);
        }

        /// <summary>
        /// Occurs when value of LubricatingOilSystem changes.
        /// </summary>
        public event EventHandler LubricatingOilSystemChanged;

        /// <summary>
        /// Marks an updated change of the value of LubricatingOilSystem
        /// </summary>
        /// <param name="a">EventArgs</param>
        private void OnLubricatingOilSystemChanged(EventArgs a)
        {
            // Copy to a temporary variable to be thread-safe.
            var handler = this.LubricatingOilSystemChanged;
            handler?.Invoke(this, a);
        }

        /// <summary>
        /// Occurs when value of TurboCharger changes.
        /// </summary>
        public event EventHandler TurboChargerChanged;

        /// <summary>
        /// Marks an updated change of the value of TurboCharger
        /// </summary>
        /// <param name="a">EventArgs</param>
        private void OnTurboChargerChanged(EventArgs a)
        {
            // Copy to a temporary variable to be thread-safe.
            var handler = this.TurboChargerChanged;
            handler?.Invoke(this, a);
        }

        /// <summary>
        /// Occurs when value of WhrSystem changes.
        /// </summary>
        public event EventHandler WhrSystemChanged;

        /// <summary>
        /// Marks an updated change of the value of WhrSystem
        /// </summary>
        /// <param name="a">EventArgs</param>
        private void OnWhrSystemChanged(EventArgs a)
        {
            // Copy to a temporary variable to be thread-safe.
            var handler = this.WhrSystemChanged;
            handler?.Invoke(this, a);
        }

        /// <summary>
        /// Occurs when value of Exhaust Info changes.
        /// </summary>
        public event EventHandler ExhaustGasChanged;

        /// <summary>
        /// Marks an updated change of the value of Exhaust system
        /// </summary>
        /// <param name="a">EventArgs</param>
        private void OnExhaustGasChanged(EventArgs a)
        {
            // Copy to a temporary variable to be thread-safe.
            var handler = this.ExhaustGasChanged;
            handler?.Invoke(this, a);
        }

        /// <summary>
        /// Occurs when value of LpScrInfo changes.
        /// </summary>
        public event EventHandler LpScrInfoChanged;

        /// <summary>
        /// Marks an updated change of the value of LpScrInfo system
        /// </summary>
        /// <param name="a">EventArgs</param>
        private void OnLpScrInfoChanged(EventArgs a)
        {
            // Copy to a temporary variable to be thread-safe.
            var handler = this.LpScrInfoChanged;
            handler?.Invoke(this, a);
        }

        /// <summary>
        /// Occurs when value of ScrubberInfo changes.
        /// </summary>
        public event EventHandler ScrubberInfoChanged;

        /// <summary>
        /// Marks an updated change of the value of ScrubberInfo system
        /// </summary>
        /// <param name="a">EventArgs</param>
        private void OnScrubberInfoChanged(EventArgs a)
        {
            // Copy to a temporary variable to be thread-safe.
            var handler = this.ScrubberInfoChanged;
            handler?.Invoke(this, a);
        }

        /// <summary>
        /// Occurs when value of Power(SelectedPowerString) changes.
        /// </summary>
        public event EventHandler PowerChanged;

        /// <summary>
        /// Marks an updated change of the value of SelectedPowerString
        /// </summary>
        /// <param name="a">EventArgs</param>
        private void OnPowerChanged(EventArgs a)
        {
            // Copy to a temporary variable to be thread-safe.
            var handler = this.PowerChanged;
            handler?.Invoke(this, a);
        }

        /// <summary>
        /// Raises the Changed event when the ambient conditions collection changes
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">NotifyCollectionChangedEventArgs</param>
        private void OnConditionsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The argument e is ignored, so an add, remove, replace, move or reset each raises
            // Changed exactly once. Editing a property of an AmbientCondition already in the
            // collection raises no collection notification, so it does not reach this handler.
            this.OnChanged(EventArgs.Empty);
        }
    }
}
