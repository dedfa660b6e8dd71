/*
 * Manages a project's ambient conditions and its part-load curve, and keeps the limits that edits
 * to them are checked against. The constructor fills fixed extreme values, copies them into the
 * public limits, builds the winter, tropical and ISO templates, and fills in a standard condition,
 * the standard part loads and the reference condition when the project lacks them. Edits go
 * through methods that validate the input, change the shared InputSelection lists in place and
 * then raise the controller's events or the input selection's engine-changed event. The controller
 * subscribes to the input selection's Changed and EngineChanged events in its constructor, and
 * Dispose removes those subscriptions again. Conditions whose Ids are pinned are checked against
 * the extremes, and all other conditions against the public limits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using System.Linq;
using GarneLio.GTD.Common;
using GarneLio.GTD.Common.CustomEventArgs;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.DataAccessLayer;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    public sealed class ConditionsController :
        BaseController
    {
        #region Fields

        /// <summary>
        /// Ids of conditions added through TryAddPinnedConditionFromSettings. ValidateCondition
        /// checks these against the extreme fields rather than the limit properties, and
        /// RemoveCondition drops an Id together with its condition.
        /// </summary>
        private List<int> _pinnedConditionIds;

        /// <summary>
        /// Widest accepted values, filled by UpdateExtremeValues. Temperatures are in K, pressures
        /// in Pa, humidity is a 0 to 1 ratio, and loads are in %.
        /// </summary>
        private double _extremeMinEgbp;
        private double _extremeMaxEgbp;
        private double _extremeMinScwt;
        private double _extremeMaxScwt;
        private double _extremeMinCact;
        private double _extremeMaxCact;
        private double _extremeMinAtbe;
        private double _extremeMaxAtbe;
        private double _extremeMinAterd;
        private double _extremeMaxAterd;
        private double _extremeMinRh;
        private double _extremeMaxRh;
        private int _extremeMinLoad;
        private int _extremeMaxLoad;

        /// <summary>
        /// Templates built once in the constructor. GetWinterCondition and GetTropicalCondition
        /// hand out clones of them, and the constructor copies _standardCopy's values into the
        /// reference condition.
        /// </summary>
        private AmbientCondition _winterCopy;
        private AmbientCondition _tropicalCopy;
        private AmbientCondition _standardCopy;
        private bool _isEnvironmentalReferencePointSeaMargin;
        private double _environmentalReferencePoint;
        /// <summary>
        /// The standard part loads. They start as StandardPartloadValues, can be replaced through
        /// ChangeStandardPartloads, and are what ResetPartloads and UpdatePartloads restore.
        /// </summary>
        private List<double> _modified;

        /// <summary>
        /// The part loads [%] a project starts with and returns to on reset.
        /// </summary>
        public static readonly double[] StandardPartloadValues = { 25, 50, 75, 85, 100 };

        #endregion

        #region Properties

        /// <summary>
        /// The setter replaces the whole list, so later validation and removal use the list
        /// assigned here.
        /// </summary>
        public List<int> PinnedConditionIds
        {
            get { return this._pinnedConditionIds; }
            set { this._pinnedConditionIds = value; }
        }


        public double ExhaustGasbackPressureMin
        {
            get; private set;
        }

        public double ExhaustGasbackPressureMax
        {
            get; private set;
        }

        public double WaterTempBeforeSacMin
        {
            get; private set;
        }

        public double WaterTempBeforeSacMax
        {
            get; private set;
        }

        public double AirTempBeforeCompressorMin
        {
            get; private set;
        }

        public double AirTempBeforeCompressorMax
        {
            get; private set;
        }

        public double AirTempEngineRoomMin
        {
            get; private set;
        }

        public double AirTempEngineRoomMax
        {
            get; private set;
        }

        public double AirRelHumidityMin
        {
            get; private set;
        }

        public double AirRelHumidityMax
        {
            get; private set;
        }

        /// <summary>
        /// Filled from int fields, so both load limits hold whole numbers (10 and 110), even though
        /// the part loads themselves are doubles.
        /// </summary>
        public double LoadMax
        {
            get; private set;
        }

        public double LoadMin
        {
            get; private set;
        }

        /// <summary>
        /// The Min limits above as one condition, the Max limits below likewise.
        /// </summary>
        public AmbientCondition ActiveMinCondition => new AmbientCondition
        {
            ExhaustGasBackPressure = ExhaustGasbackPressureMin, WaterTempBeforeSac = WaterTempBeforeSacMin, AirTemperatureBeforeBlower = AirTempBeforeCompressorMin,
            EngineRoomAmbientTemp = AirTempEngineRoomMin, AirRelativeHumidity = AirRelHumidityMin
        };

        /// <summary>
        /// Like ActiveMinCondition, this builds a new object on each read, so editing the result
        /// changes no limit. Barometric pressure and Id are not set here.
        /// </summary>
        public AmbientCondition ActiveMaxCondition => new AmbientCondition
        {
            ExhaustGasBackPressure = ExhaustGasbackPressureMax, WaterTempBeforeSac = WaterTempBeforeSacMax, AirTemperatureBeforeBlower = AirTempBeforeCompressorMax,
            EngineRoomAmbientTemp = AirTempEngineRoomMax, AirRelativeHumidity = AirRelHumidityMax
        };
        #endregion

        #region Constructors

        public ConditionsController(
            InputSelection inputSelection,
            RepositoryPool dataRepositoryPool)
            : base(inputSelection, dataRepositoryPool)
        {
            // The order matters: UpdateLimits copies the extremes, so those must be filled first.
            // The reference setup below reads _standardCopy, and UpdatePartloads reads _modified.
            _pinnedConditionIds = new List<int>();
            _modified = new List<double>(StandardPartloadValues);
            UpdateExtremeValues();
            UpdateLimits();
            StoreConditionCopies();
            // A project without conditions starts with the standard one, and without part loads
            // with the standard part loads.
            if (InputSelection.Conditions.Count == 0)
            {
                // The new condition keeps the Id it was created with. It gets no NextConditionId
                // call, unlike conditions added through AddConditionType.
                InputSelection.Conditions.Add(CreateStandardCondition());
            }

            UpdatePartloads();
            // The reference condition is not kept in the project file: it is the ISO condition.
            if (InputSelection.ReferenceCondition != null && InputSelection.ReferenceCondition.BarometricPressure <= 0)
            {
                // The controller fills the object it already holds rather than replacing it, so
                // the input selection keeps the same reference instance. Its Id is left unchanged.
                var reference = InputSelection.ReferenceCondition;
                reference.Name = _standardCopy.Name;
                reference.ConditionType = ConditionType.Reference;
                reference.AirTemperatureBeforeBlower = _standardCopy.AirTemperatureBeforeBlower;
                reference.EngineRoomAmbientTemp = _standardCopy.EngineRoomAmbientTemp;
                reference.WaterTempBeforeSac = _standardCopy.WaterTempBeforeSac;
                reference.BarometricPressure = _standardCopy.BarometricPressure;
                reference.AirRelativeHumidity = _standardCopy.AirRelativeHumidity;
                reference.ExhaustGasBackPressure = _standardCopy.ExhaustGasBackPressure;
            }

            // These subscriptions are made last, once the state is complete. Without the matching
            // removal in Dispose, the input selection keeps calling this controller.
            InputSelection.Changed += OnInputSelectionChanged;
            InputSelection.EngineChanged += OnEngineSelectionChanged;
        }

        /// <summary>
        /// Takes a condition from the settings in place of the project's condition of the same
        /// type, when it is within the limits.
        /// </summary>
        public bool TryInitConditionFromSettings(
            AmbientCondition ambientCondition)
        {
            // The project must already hold a condition of that type; otherwise the call returns
            // false and nothing is added. If several conditions share the type, the first one is
            // replaced. The condition is validated as not pinned, so it is checked against the
            // public limits.
            var current = GetConditionType(ambientCondition.ConditionType);
            if (current == null || !ValidateCondition(ambientCondition, false))
            {
                return false;
            }

            // A copy is stored, so later changes to the settings object do not reach the project.
            // The copy takes the replaced condition's Id and its list position. No event is
            // raised.
            var condition = CopyCondition(ambientCondition, false);
            condition.Id = current.Id;
            InputSelection.Conditions[InputSelection.Conditions.IndexOf(current)] = condition;
            return true;
        }

        public bool TryAddPinnedConditionFromSettings(AmbientCondition ambientCondition)
        {
            if (!ValidateCondition(ambientCondition, true))
            {
                return false;
            }

            // The copy's Id is reset to 0 and then set to a new Id, so an Id carried over from the
            // settings cannot clash with an existing one.
            var condition = CopyCondition(ambientCondition, false);
            condition.Id = NextConditionId();
            InputSelection.Conditions.Add(condition);
            _pinnedConditionIds.Add(condition.Id);
            return true;
        }

        public List<AmbientCondition> GetConditions()
        {
            // Returns a new list, so adding to or removing from it leaves the project unchanged.
            // The condition objects themselves are shared with the project.
            return InputSelection.Conditions.ToList();
        }

        /// <summary>
        /// Adds a condition of the given type with its default values.
        /// </summary>
        public AmbientCondition AddConditionType(
            ConditionType conditionType)
        {
            // There is no check for an existing condition of the same type, so a second Winter can
            // be added. GetConditionType then finds only the first one.
            AmbientCondition condition;
            switch (conditionType)
            {
                case ConditionType.Winter:
                    condition = CreateWinterCondition();
                    break;
                case ConditionType.Tropical:
                    condition = CreateTropicalCondition();
                    break;
                case ConditionType.Iso:
                    condition = CreateStandardCondition();
                    break;
                default:
                    // Any other type starts from the Custom defaults and is named after the enum
                    // member; for example, Reference gets the name "Reference".
                    condition = CreateDefaultCondition();
                    condition.ConditionType = conditionType;
                    condition.Name = conditionType.ToString();
                    break;
            }

            condition.Id = NextConditionId();
            InputSelection.Conditions.Add(condition);
            return condition;
        }

        public AmbientCondition GetConditionType(ConditionType conditionType)
        {
            return InputSelection.Conditions.FirstOrDefault(item => item.ConditionType == conditionType);
        }

        /// <summary>
        /// Replaces the condition of the same Id. A condition outside the limits is refused.
        /// </summary>
        public bool ChangeCondition(AmbientCondition ambientCondition)
        {
            // The condition is found by Id, not by reference. The passed object itself then takes
            // the old one's place in the list, so the caller's later edits to it reach the project
            // directly.
            var current = InputSelection.Conditions.FirstOrDefault(item => item.Id == ambientCondition.Id);
            // A condition whose Id is pinned is checked against the extremes; any other condition
            // is checked against the public limits. An unknown Id or a value out of range returns
            // false and raises no event.
            if (current == null || !ValidateCondition(ambientCondition, _pinnedConditionIds.Contains(ambientCondition.Id)))
            {
                return false;
            }

            InputSelection.Conditions[InputSelection.Conditions.IndexOf(current)] = ambientCondition;
            OnConditionChanged(new ConditionChangedEventArgs(ambientCondition));
            return true;
        }

        public void RemoveCondition(
            AmbientCondition ambientCondition)
        {
            // If no condition has that Id, FirstOrDefault gives null and nothing is removed. The
            // Id is still taken out of the pinned list.
            InputSelection.Conditions.Remove(InputSelection.Conditions.FirstOrDefault(item => item.Id == ambientCondition.Id));
            _pinnedConditionIds.Remove(ambientCondition.Id);
        }


        public AmbientCondition GetWinterCondition()
        {
            // Returns a clone, so a caller editing the result cannot change the template. The
            // clone keeps the template's Id.
            return CloneCondition(_winterCopy);
        }

        public AmbientCondition GetTropicalCondition()
        {
            return CloneCondition(_tropicalCopy);
        }

        #endregion

        #region Methods

        public List<double> GetPartloads()
        {
            // Returns the input selection's own list, not a copy.
            return InputSelection.PartLoadCurve;
        }

        public IEnumerable<double> GetStandardPartLoads()
        {
            // Returns the live list, not a copy.
            return _modified;
        }

        public double GetCsr()
        {
            return InputSelection.CsrValue;
        }

        /// <summary>
        /// Returns to the standard part loads.
        /// </summary>
        public List<double> ResetPartloads()
        {
            // ToList is needed because Except is evaluated lazily, and removing from the list
            // while it is being enumerated would throw. For example, with the curve {25, 50, 60,
            // 100} and the standard loads {25, 50, 75, 85, 100}, this step removes 60.
            foreach (var partload in InputSelection.PartLoadCurve.Except(_modified).ToList())
            {
                InputSelection.PartLoadCurve.Remove(partload);
                OnCsrRemoved(new PartloadChangedEventArgs(partload));
            }

            // Continuing the example, 75 and 85 are added, and the sort gives {25, 50, 75, 85,
            // 100}. Each change raises its own CsrRemoved or CsrAdded event. Except also collapses
            // duplicates in its first list.
            foreach (var partload in _modified.Except(InputSelection.PartLoadCurve).ToList())
            {
                InputSelection.PartLoadCurve.Add(partload);
                OnCsrAdded(new PartloadChangedEventArgs(partload));
            }

            InputSelection.PartLoadCurve.Sort();
            // Raising the engine-changed event comes back through OnEngineSelectionChanged, which
            // refreshes the limits and raises EngineChanged.
            InputSelection.RaiseEngineChangedEvent();
            return InputSelection.PartLoadCurve;
        }

        /// <summary>
        /// Adds a part load [%]; one outside the load limits or already there is refused.
        /// </summary>
        public bool AddNewPartload(
            double value)
        {
            // Both bounds are inclusive, so 110 is accepted and 110.5 refused. Contains compares
            // doubles exactly, so 50 and 50.0000001 count as different loads.
            if (value < LoadMin || value > LoadMax || InputSelection.PartLoadCurve.Contains(value))
            {
                return false;
            }

            InputSelection.PartLoadCurve.Add(value);
            InputSelection.PartLoadCurve.Sort();
            OnCsrAdded(new PartloadChangedEventArgs(value));
            InputSelection.RaiseEngineChangedEvent();
            return true;
        }

        public void ChangePartloads(
            List<double> partloads)
        {
            // Duplicates are removed and the list is sorted, so {75, 25, 75} becomes {25, 75}.
            // Unlike AddNewPartload, this method checks no load limit and raises no CsrAdded or
            // CsrRemoved event.
            InputSelection.PartLoadCurve = partloads.Distinct().OrderBy(item => item).ToList();
            // The same input change a condition change raises, so the results are computed anew.
            InputSelection.RaiseEngineChangedEvent();
        }

        public void ChangeStandardPartloads(
            List<double> partloads)
        {
            // The list is copied, so later changes to the caller's list have no effect. The
            // project's curve is not touched until ResetPartloads runs.
            _modified = new List<double>(partloads);
        }

        public IInputSelection GetInputSelection()
        {
            return InputSelection;
        }

        /// <summary>
        /// The event subscriptions are removed before the base class marks the controller as
        /// unavailable.
        /// </summary>
        public void Dispose()
        {
            InputSelection.Changed -= OnInputSelectionChanged;
            InputSelection.EngineChanged -= OnEngineSelectionChanged;
            base.Dispose();
        }

        private void OnWorkerCompleted(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            UpdateLimits();
        }

        private void OnInputSelectionChanged(
            object sender,
            EventArgs e)
        {
            // Any change of the input selection is passed on to listeners as ConditionsChanged.
            OnConditionsChanged(e);
        }

        private void OnEngineSelectionChanged(
            object sender,
            EventArgs e)
        {
            // The limits are refreshed before the event is relayed, so listeners that read the
            // limits see the new values.
            UpdateLimits();
            OnEngineChanged(e);
        }

        private void OnRepositoryChanged(
            object sender,
            EventArgs e)
        {
            UpdateLimits();
        }

        /// <summary>
        /// The widest values the computation accepts (SI units: K, Pa, ratio; loads in %).
        /// </summary>
        private void UpdateExtremeValues()
        {
            // These values in familiar units: back pressure from 0 to 60 mbar; water from 10 to 50
            // degC (283.15 K to 323.15 K); air from -20 to 55 degC (253.15 K to 328.15 K).
            _extremeMinEgbp = 0;
            _extremeMaxEgbp = 6000;
            _extremeMinScwt = 283.15;
            _extremeMaxScwt = 323.15;
            _extremeMinCact = 253.15;
            _extremeMaxCact = 328.15;
            _extremeMinAtbe = 253.15;
            _extremeMaxAtbe = 328.15;
            _extremeMinAterd = 253.15;
            _extremeMaxAterd = 328.15;
            _extremeMinRh = 0;
            _extremeMaxRh = 1;
            _extremeMinLoad = 10;
            _extremeMaxLoad = 110;
        }

        /// <summary>
        /// The engine data holds no condition limits, so the limits are the extremes.
        /// </summary>
        private void UpdateLimits()
        {
            // Air temperature before the compressor uses the Cact extremes, while pinned
            // validation uses the Atbe extremes. Both pairs hold the same values.
            ExhaustGasbackPressureMin = _extremeMinEgbp;
            ExhaustGasbackPressureMax = _extremeMaxEgbp;
            WaterTempBeforeSacMin = _extremeMinScwt;
            WaterTempBeforeSacMax = _extremeMaxScwt;
            AirTempBeforeCompressorMin = _extremeMinCact;
            AirTempBeforeCompressorMax = _extremeMaxCact;
            AirTempEngineRoomMin = _extremeMinAterd;
            AirTempEngineRoomMax = _extremeMaxAterd;
            AirRelHumidityMin = _extremeMinRh;
            AirRelHumidityMax = _extremeMaxRh;
            LoadMin = _extremeMinLoad;
            LoadMax = _extremeMaxLoad;
        }

        private void UpdatePartloads()
        {
            // The curve is filled only when it is empty; a project that already has part loads
            // keeps them.
            if (InputSelection.PartLoadCurve.Count == 0)
            {
                InputSelection.PartLoadCurve.AddRange(_modified);
            }
        }

        /// <summary>
        /// ISO reference condition: 25 degC air and cooling water, 1000 mbar.
        /// </summary>
        private AmbientCondition CreateStandardCondition()
        {
            var condition = CreateDefaultCondition();
            condition.Name = "ISO";
            condition.ConditionType = ConditionType.Iso;
            return condition;
        }

        private AmbientCondition CreateWinterCondition()
        {
            // Winter differs from the defaults only in air and engine-room temperature: 278.15 K,
            // which is 5 degC.
            var condition = CreateDefaultCondition();
            condition.Name = "Winter";
            condition.ConditionType = ConditionType.Winter;
            condition.AirTemperatureBeforeBlower = 278.15;
            condition.EngineRoomAmbientTemp = 278.15;
            return condition;
        }

        private AmbientCondition CreateTropicalCondition()
        {
            // Tropical uses air at 318.15 K (45 degC), water at 309.15 K (36 degC) and 60 %
            // relative humidity.
            var condition = CreateDefaultCondition();
            condition.Name = "Tropical";
            condition.ConditionType = ConditionType.Tropical;
            condition.AirTemperatureBeforeBlower = 318.15;
            condition.EngineRoomAmbientTemp = 318.15;
            condition.WaterTempBeforeSac = 309.15;
            condition.AirRelativeHumidity = 0.6;
            return condition;
        }

        private AmbientCondition CreateDefaultCondition()
        {
            // Custom defaults: 298.15 K (25 degC) for all three temperatures, 100000 Pa, 30 %
            // relative humidity and 3000 Pa (30 mbar) back pressure. Id is not set here, and
            // callers assign it.
            return new AmbientCondition
            {
                Name = "Custom",
                ConditionType = ConditionType.Custom,
                AirTemperatureBeforeBlower = 298.15,
                EngineRoomAmbientTemp = 298.15,
                WaterTempBeforeSac = 298.15,
                BarometricPressure = 100000,
                AirRelativeHumidity = 0.3,
                ExhaustGasBackPressure = 3000
            };
        }

        private void StoreConditionCopies()
        {
            _winterCopy = CreateWinterCondition();
            _tropicalCopy = CreateTropicalCondition();
            _standardCopy = CreateStandardCondition();
        }

        /// <summary>
        /// Puts the stored values back into the project's winter, tropical and ISO conditions.
        /// </summary>
        private void RestoreConditionCopies()
        {
            foreach (var copy in new[] { _winterCopy, _tropicalCopy, _standardCopy })
            {
                var current = GetConditionType(copy.ConditionType);
                if (current != null)
                {
                    var restored = CopyCondition(copy, false);
                    restored.Id = current.Id;
                    InputSelection.Conditions[InputSelection.Conditions.IndexOf(current)] = restored;
                }
            }
        }

        private int NextConditionId()
        {
            // The next Id is one above the largest Id in use, so the Ids {1, 3} give 4, and an
            // empty list gives 1. An Id that is freed is reused only if it was the largest.
            return InputSelection.Conditions.Count > 0 ? InputSelection.Conditions.Max(item => item.Id) + 1 : 1;
        }

        private bool ValidateCondition(
            AmbientCondition condition,
            bool isPinned)
        {
            // Only these five values are checked. Barometric pressure is not among them.
            if (isPinned)
            {
                return Within(condition.ExhaustGasBackPressure, _extremeMinEgbp, _extremeMaxEgbp) &&
                       Within(condition.WaterTempBeforeSac, _extremeMinScwt, _extremeMaxScwt) &&
                       Within(condition.AirTemperatureBeforeBlower, _extremeMinAtbe, _extremeMaxAtbe) &&
                       Within(condition.EngineRoomAmbientTemp, _extremeMinAterd, _extremeMaxAterd) &&
                       Within(condition.AirRelativeHumidity, _extremeMinRh, _extremeMaxRh);
            }

            return Within(condition.ExhaustGasBackPressure, ExhaustGasbackPressureMin, ExhaustGasbackPressureMax) &&
                   Within(condition.WaterTempBeforeSac, WaterTempBeforeSacMin, WaterTempBeforeSacMax) &&
                   Within(condition.AirTemperatureBeforeBlower, AirTempBeforeCompressorMin, AirTempBeforeCompressorMax) &&
                   Within(condition.EngineRoomAmbientTemp, AirTempEngineRoomMin, AirTempEngineRoomMax) &&
                   Within(condition.AirRelativeHumidity, AirRelHumidityMin, AirRelHumidityMax);
        }

        private static bool Within(double value, double min, double max)
        {
            // Both ends are inclusive. A NaN value fails both comparisons and is refused.
            return value >= min && value <= max;
        }

        private static AmbientCondition CopyCondition(
            AmbientCondition condition,
            bool keepId)
        {
            // With keepId false, the Id is set to 0, and callers then assign the Id they need.
            var copy = (AmbientCondition)condition.Clone();
            if (!keepId)
            {
                copy.Id = 0;
            }

            return copy;
        }

        private static AmbientCondition CloneCondition(
            AmbientCondition condition)
        {
            return CopyCondition(condition, true);
        }

        #endregion

        #region Events

        public event EventHandler ConditionsChanged;

        private void OnConditionsChanged(EventArgs a)
        {
            ConditionsChanged?.Invoke(this, a);
        }


        public event EventHandler<ConditionChangedEventArgs> ConditionChanged;

        private void OnConditionChanged(ConditionChangedEventArgs a)
        {
            ConditionChanged?.Invoke(this, a);
        }

        public event EventHandler<PartloadChangedEventArgs> CsrRemoved;

        private void OnCsrRemoved(PartloadChangedEventArgs a)
        {
            CsrRemoved?.Invoke(this, a);
        }

        public event EventHandler<PartloadChangedEventArgs> CsrAdded;

        private void OnCsrAdded(PartloadChangedEventArgs a)
        {
            CsrAdded?.Invoke(this, a);
        }

        public event EventHandler EngineChanged;

        private void OnEngineChanged(EventArgs a)
        {
            EngineChanged?.Invoke(this, a);
        }

        #endregion

        #region ConditionModifier

        /// <summary>
        /// Created on first read of ConditionModifier and passed this controller. The same instance
        /// is returned after that.
        /// </summary>
        private ConditionModifier conditionModifier;

        /// <summary>
        /// The condition and part load being edited, shared by the views of this controller.
        /// </summary>
        public ConditionModifier ConditionModifier => conditionModifier ?? (conditionModifier = new ConditionModifier(this));

        #endregion
    }
}
