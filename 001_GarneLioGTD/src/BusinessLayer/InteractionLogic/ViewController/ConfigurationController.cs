/*
 * Keeps one engine configuration under edit and, after each change of cylinder number, tuning,
 * option, rating point, turbocharger, scavenge air cooler, cooling or lubricating oil system,
 * rebuilds derived data and raises events for listeners. The configuration that becomes current
 * comes from tuningConfigurations and optionConfigurations, two lists read with the cylinder
 * number as index. ChangeCylinder, ChangeTuning and ChangeOptions edit those cached entries and
 * then call ReinitializeCurrentConfiguration, which rebuilds the rating field and polygons before
 * it calls ChangeRatingPoint and ChangeTurboCharger. In several branches ChangeRatingPoint gets a
 * CSR from GetCsrValue and hands it to ChangeStandardCsr, which reshapes
 * standardPowerCurvePolygonPoints. GetCsrValue measures against that polygon, so the polygon must
 * be built before any rating point change.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.DataAccessLayer.Repositories;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>Controller for Configuration</summary>
    public sealed partial class ConfigurationController : BaseController
    {
        #region Fields

        /// <summary>The turbo charger items</summary>
        private List<TurboChargerItem> turboChargerItems;

        /// <summary>The current configuration</summary>
        private ConfigurationItem currentConfiguration;

        /// <summary>The engine types</summary>
        private EngineTypeItem engineType;

        /// <summary>The turbo charger repository</summary>
        private TurboChargerRepository turboChargerRepository;

        /// <summary>The scavenge air cooler repository</summary>
        private ScavengeAirCoolerRepository scavengeAirCoolerRepository;

        /// <summary>The engine type repository</summary>
        private EngineTypeRepository engineTypeRepository;

        /// <summary>Configuration cache</summary>
        /// <remarks>For keeping cached configurations to prevent complete new calculations for all unchanged configurations</remarks>
        private Dictionary<string, List<ConfigurationItem>> configurationCache;

        /// <summary>Option configurations</summary>
        private List<ConfigurationItem> optionConfigurations;

        /// <summary>Tuning configurations</summary>
        private List<ConfigurationItem> tuningConfigurations;

        /// <summary>The current rating field</summary>
        private List<IRatingFieldPoint> currentRatingField;

        /// <summary>The standard power curve polygon points</summary>
        private List<Point> standardPowerCurvePolygonPoints;

        /// <summary>The invalid areas polygon</summary>
        private List<List<IRatingFieldPoint>> invalidAreasPolygon;

        /// <summary>The polygon points</summary>
        private List<IRatingFieldPoint> polygonPoints;

        /// <summary>The live tuning items</summary>
        private List<SpecificationItem> liveTuningItems;

        /// <summary>The live option items</summary>
        private List<SpecificationItem> liveOptionItems;

        /// <summary>The live cylinder items</summary>
        private List<CylinderItem> liveCylinderItems;

        /// <summary>The live LOS items</summary>
        private List<LubricatingOilField> liveLosItems;

        /// <summary>The live cooling system items</summary>
        private List<CoolingSystem> liveCoolingSystemItems;

        /// <summary>The current limit</summary>
        private double currentLimit;

        /// <summary>The invalid point</summary>
        private Point invalidPoint;

        #endregion // Fields

        #region Properties

        /// <summary>Gets or sets the live turbocharger items</summary>
        public List<TurboChargerItem> TurboChargerItems
        {
            // DebuggerStepThrough makes the debugger step over these accessors and the event
            // raisers below instead of stopping inside them.
            [DebuggerStepThrough]
            get
            {
                // Returns the list instance the field holds at the time of the call.
                // ReinitializeCurrentConfiguration assigns a new list to the field, so a reference
                // taken earlier keeps showing the previous turbocharger items.
                return this.turboChargerItems;
            }

            [DebuggerStepThrough]
            set
            {
                this.turboChargerItems = value;
            }
        }

        /// <summary>Gets the configuration</summary>
        public ConfigurationItem CurrentConfiguration
        {
            [DebuggerStepThrough]
            get
            {
                // The getter and setter only read and write the field. Setting it rebuilds nothing
                // and raises no event, so callers that need derived data must go through the
                // Change methods or ReinitializeCurrentConfiguration.
                return this.currentConfiguration;
            }

            [DebuggerStepThrough]
            set
            {
                // ChangeCylinder and ChangeTuning write through this setter after reinitialising,
                // so that their chosen configuration object is current again even if the
                // reinitialisation or ChangeRatingPoint had switched to another cached entry.
                this.currentConfiguration = value;
            }
        }

        #endregion // Properties

        #region IDisposable implementation

        /// <summary>Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources</summary>
        [DebuggerStepThrough]
        public void Dispose()
        {
            // Before detaching, listeners get one last RatingFieldChanged carrying an empty name
            // and a false flag, the same arguments used as the fallback at the end of
            // ChangeRatingPoint.
            this.OnRatingFieldChanged(new RatingFieldChangedEventArgs(string.Empty, false));
            // The input selection's event keeps a delegate to this controller for as long as the
            // handler stays attached, so it is removed before the base class disposes.
            this.InputSelection.Changed -= this.OnInputSelectionChanged;
            base.Dispose();
        }

        #endregion // IDisposable implementation

        #region Events

        /// <summary>A Event handler for when the cylinder has changed</summary>
        public event EventHandler<CylinderChangedEventArgs> CylinderChanged;

        /// <summary>When the Cylinder changed, this method raises the correct event to indicate to the others that the selected Cylinder has changed</summary>
        /// <param name="e">Event arguments</param>
        [DebuggerStepThrough]
        private void OnCylinderChanged(CylinderChangedEventArgs e)
        {
            // The null-conditional call reads the delegate once and invokes it only when at least
            // one handler is attached, so raising an event with no subscribers does nothing.
            this.CylinderChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Raised at the end of ChangeRatingPoint with the first matching variant from a fixed
        /// chain of option checks, and once more from Dispose.
        /// </summary>
        public event EventHandler<RatingFieldChangedEventArgs> RatingFieldChanged;

        [DebuggerStepThrough]
        private void OnRatingFieldChanged(RatingFieldChangedEventArgs e)
        {
            this.RatingFieldChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Carries invalidAreasPolygon and a number. ChangeCylinder, ChangeTuning and ChangeOptions
        /// pass 1, while ChangeRatingPoint passes the cylinder number of the configuration it works
        /// on.
        /// </summary>
        public event EventHandler<ShowRestrictedAreasEventArgs> ShowRestrictedAreas;

        [DebuggerStepThrough]
        private void OnShowRestrictedAreas(ShowRestrictedAreasEventArgs e)
        {
            this.ShowRestrictedAreas?.Invoke(this, e);
        }

        public event EventHandler HideRestrictedAreas;

        [DebuggerStepThrough]
        private void OnHideRestrictedAreas(EventArgs e)
        {
            this.HideRestrictedAreas?.Invoke(this, e);
        }

        /// <summary>
        /// Raised by ChangeRatingPoint once the point is settled. It carries the final speed and
        /// power, the turbocharger lists from before and after the change, the earlier turbocharger
        /// and scavenge air cooler, and the lubricating oil and cooling systems chosen for the
        /// configuration.
        /// </summary>
        public event EventHandler<RatingPointChangedEventArgs> RatingPointChanged;

        [DebuggerStepThrough]
        private void OnRatingPointChanged(RatingPointChangedEventArgs e)
        {
            this.RatingPointChanged?.Invoke(this, e);
        }

        /// <summary>A Event handler for when the turbocharger has changed</summary>
        public event EventHandler<TurboChargersChangedEventArgs> TurboChargersChanged;

        /// <summary>When the turbocharger changed, this method raises the correct event to indicate to the others that the selected turbocharger has changed</summary>
        /// <param name="e">Event arguments</param>
        [DebuggerStepThrough]
        private void OnTurboChargersChanged(TurboChargersChangedEventArgs e)
        {
            // Raised by ChangeTurboCharger, ChangeTurboChargerSize, ChangeCylinder, ChangeTuning,
            // ChangeOptions and ChangeRatingPoint. These methods call one another, so one user
            // action can raise it several times, each time with its own snapshot of old and new
            // values.
            this.TurboChargersChanged?.Invoke(this, e);
        }

        /// <summary>A Event handler for when the availability of options changed</summary>
        public event EventHandler<SpecificationItemChangedEventArgs> OptionsChanged;

        /// <summary>When the availability of options changed, this method raises the correct event to indicate to the others that the option availability  has changed</summary>
        /// <param name="e">Event arguments</param>
        [DebuggerStepThrough]
        private void OnOptionAvailabilityChange(SpecificationItemChangedEventArgs e)
        {
            // ChangeTuning always raises OptionsChanged. ReinitializeCurrentConfiguration raises
            // it only when it has swapped in the cached option configuration.
            this.OptionsChanged?.Invoke(this, e);
        }

        /// <summary>A Event handler for when the availability of tunings changed</summary>
        public event EventHandler<SpecificationItemChangedEventArgs> TuningsChanged;

        /// <summary>When the availability of tuning changed, this method raises the correct event to indicate to the others that the tuning availability has changed</summary>
        /// <param name="e">Event arguments</param>
        [DebuggerStepThrough]
        private void OnTuningAvailabilityChange(SpecificationItemChangedEventArgs e)
        {
            // ChangeOptions always raises TuningsChanged. ReinitializeCurrentConfiguration raises
            // it only when it has swapped in the cached tuning configuration.
            this.TuningsChanged?.Invoke(this, e);
        }

        /// <summary>A Event handler for when the availability of the cooling systems changed</summary>
        public event EventHandler<CoolingSystemChangedEventArgs> CoolingSystemsChanged;

        /// <summary>When the availability of the cooling systems changed, this method raises the correct event to indicate to the others that the cooling systems availability has changed</summary>
        /// <param name="e">Event arguments</param>
        [DebuggerStepThrough]
        private void OnCoolingSystemAvailabilityChange(CoolingSystemChangedEventArgs e)
        {
            // Raised by ChangeRatingPoint with the live cooling system list and by
            // ChangeCoolingSystem with the system just chosen. The argument there is cast to
            // CoolingSystem, so it must be of that type.
            this.CoolingSystemsChanged?.Invoke(this, e);
        }

        /// <summary>A Event handler for when the availability of LOS systems changed</summary>
        public event EventHandler<LubOilSystemsChangedEventArgs> LubOilSystemsChanged;

        /// <summary>When the availability of the LOS systems changed, this method raises the correct event to indicate to the others that the LOS systems availability has changed</summary>
        /// <param name="e">Event arguments</param>
        [DebuggerStepThrough]
        private void OnLubOilSystemAvailabilityChange(LubOilSystemsChangedEventArgs e)
        {
            // Only ChangeRatingPoint raises this. ChangeLubricatingOilSystem stores the new system
            // without announcing it.
            this.LubOilSystemsChanged?.Invoke(this, e);
        }
        #endregion // Events

        #region Functions

        public double GetCsr()
        {
            // Returns the stored value with no new calculation. It reflects whatever
            // ChangeRatingPoint or ChangeStandardCsr last wrote, and that can be one of
            // GetCsrValue's negative codes.
            return this.CurrentConfiguration.Csr;
        }

        /// <summary>
        /// Rebuilds every derived structure for the current configuration in a fixed order: rating
        /// field, standard polygon, invalid areas, polygon points and cylinder list. Next it may
        /// swap in the cached option or tuning configuration, re-establishes the rating point,
        /// rebuilds the turbocharger items, reselects turbocharger and scavenge air cooler, and
        /// raises CylinderChanged. The polygons must come before ChangeRatingPoint, because
        /// GetCsrValue reads standardPowerCurvePolygonPoints and ChangeStandardCsr walks
        /// invalidAreasPolygon. It returns true on every path.
        /// </summary>
        public bool ReinitializeCurrentConfiguration()
        {
            // The point is read before anything below can replace currentConfiguration. A null
            // value sends control to the branch that falls back to the engine type's last point.
            var lastSelectedPoint = this.CurrentConfiguration.RatingPoint;
            this.currentRatingField = this.GetRatingField(this.CurrentConfiguration);
            // Overload points are left out, so the bounding box and intersections that GetCsrValue
            // computes use only the regular power curve.
            this.standardPowerCurvePolygonPoints = CreatePolygonPoints(this.currentRatingField.Where(item => item.PointType.HasFlag(RatingFieldPointType.PowerCurve) && !item.PointType.HasFlag(RatingFieldPointType.Overload)));
            this.invalidAreasPolygon = new List<List<IRatingFieldPoint>>();
            // The restricted area comes from the engine type of the first cylinder entry. First
            // throws when Cylinders is empty, and the same first entry's key serves as the
            // cylinder number throughout the method.
            var restrictedAreaRatingPoints = this.currentConfiguration.Cylinders.First().Value.EngineType.Point.Select(this.ToRatingFieldPoint).ToList<IRatingFieldPoint>();
            if (this.ContainsRestrictedArea(restrictedAreaRatingPoints))
            {
                // Two lists are built from the same points. The first leaves out
                // SpeedRestrictedArea points and the second leaves out PowerRestrictedArea points,
                // so points without either flag appear in both. ChangeStandardCsr tries them in
                // this order and stops at the first one that yields at least three limit points.
                this.invalidAreasPolygon.Add(restrictedAreaRatingPoints.Where(item => !item.PointType.HasFlag(RatingFieldPointType.SpeedRestrictedArea)).ToList());
                this.invalidAreasPolygon.Add(restrictedAreaRatingPoints.Where(item => !item.PointType.HasFlag(RatingFieldPointType.PowerRestrictedArea)).ToList());
            }

            // Unlike the standard polygon, this list keeps the overload points of the power curve
            // as well.
            this.polygonPoints = this.currentRatingField.Where(item => item.PointType.HasFlag(RatingFieldPointType.PowerCurve)).ToList();
            // Cylinder items are sorted ascending by number, so allowed numbers 7, 5, 6 give 5, 6,
            // 7.
            this.liveCylinderItems = this.engineType.AllowedCylinders.Select(item => new CylinderItem { Item = item }).OrderBy(item => item.Item.Number).ToList();
            var optionsChanged = false;
            var tuningsChanged = false;
            // optionConfigurations is indexed by cylinder number, so the list needs an entry at
            // every allowed number. When the current options differ from the cached ones for this
            // number, that cached configuration becomes current and the change is announced later.
            if (!this.currentConfiguration.Engine.Options.IsEquivalentTo(this.optionConfigurations[this.currentConfiguration.Cylinders.First().Key].Engine.Options))
            {
                this.currentConfiguration = this.optionConfigurations[this.currentConfiguration.Cylinders.First().Key];
                optionsChanged = true;
            }

            // This check runs after the option swap and compares the configuration that may just
            // have been swapped in. When both checks differ, the tuning configuration is the one
            // left current.
            if (!this.currentConfiguration.Engine.Tunings.IsEquivalentTo(this.tuningConfigurations[this.currentConfiguration.Cylinders.First().Key].Engine.Tunings))
            {
                this.currentConfiguration = this.tuningConfigurations[this.currentConfiguration.Cylinders.First().Key];
                tuningsChanged = true;
            }

            if (lastSelectedPoint == null)
            {
                // With no earlier point, the engine type's last point is applied with forceChange
                // set. ChangeRatingPoint then takes its forced branch and not the plain assignment
                // branch.
                this.ChangeRatingPoint(this.engineType.Point.Last().Speed, this.engineType.Point.Last().Power, false, true);
            }
            else
            {
                // always check MIN engine power at SMCR
                if (this.CurrentConfiguration.RatingPointOrSmcr.Power < this.engineType.Point.Last().Power)
                {
                    // The old point's power is below the engine type's last power, so that last
                    // point replaces it without forcing and without holding, which leads to the
                    // plain assignment branch in ChangeRatingPoint.
                    this.ChangeRatingPoint(this.engineType.Point.Last().Speed, this.engineType.Point.Last().Power, false, false);
                }
                else
                {
                    // tryHoldChangedValue is set, so ChangeRatingPoint recomputes the CSR for the
                    // kept point against the polygon rebuilt above.
                    this.ChangeRatingPoint(lastSelectedPoint.Speed, lastSelectedPoint.Power, true, false);
                }
            }

            if (tuningsChanged)
            {
                // Both availability events are raised after the rating point is re-established, so
                // listeners read the updated configuration.
                this.OnTuningAvailabilityChange(new SpecificationItemChangedEventArgs(this.currentConfiguration.Engine.Tunings, this.liveTuningItems));
            }

            if (optionsChanged)
            {
                this.OnOptionAvailabilityChange(new SpecificationItemChangedEventArgs(this.currentConfiguration.Engine.Options, this.liveOptionItems));
            }

            // New turbocharger items for the current cylinder number. Callers that need the
            // earlier list copy it before calling this method.
            this.turboChargerItems = this.CreateTurboChargerItems(this.currentConfiguration.Cylinders.First().Key);
            // Keeps the turbocharger and scavenge air cooler stored in the configuration. When one
            // is missing, the repository's first id for this engine type and cylinder number is
            // used; FirstOrDefault yields 0 for an empty result, and ChangeTurboCharger must then
            // find an item with that id.
            this.ChangeTurboCharger(
                this.currentConfiguration[ConfigurationOption.TurboCharger]?.Id ?? (from item in this.turboChargerRepository.GetTurboChargersForEngineTypeAndCylinder(this.engineType.Key, this.currentConfiguration.Cylinders.First().Key) select item.Id).FirstOrDefault(),
                this.currentConfiguration[ConfigurationOption.ScavengeAirCooler]?.Id ?? (from item in this.scavengeAirCoolerRepository.GetScavengingCoolersForEngineTypeAndCylinder(this.engineType.Key, this.currentConfiguration.Cylinders.First().Key) select item.Id).FirstOrDefault());
            // The cylinder argument is the engine type's cylinder with the current number, or null
            // when none matches.
            this.OnCylinderChanged(new CylinderChangedEventArgs(this.engineType.AllowedCylinders.FirstOrDefault(item => item.Number == this.currentConfiguration.Cylinders.First().Key), this.liveCylinderItems));
            return true;
        }

        #region Cylinders

        public void ChangeCylinder(int cylinderNumber)
        {
            // Debug.WriteLine calls compile only when DEBUG is defined, so this trace and the ones
            // in the other Change methods leave release builds unaffected.
            Debug.WriteLine("\r\n");
            Debug.WriteLine($"ChangeCSRValue({cylinderNumber}) - !inProcess:{!this.inProcessPreventFlagging}");
            Debug.WriteLine("---------------------------------------------------------------");
            // Find the selected cylinder
            var engineCylinder = this.engineType.AllowedCylinders.FirstOrDefault(item => item.Number == cylinderNumber);
            // An unknown cylinder number changes nothing and raises no event.
            if (engineCylinder != null)
            {
                // The tuning configuration cached for this number becomes the base, and the option
                // configuration for the same number supplies its options through SetOption.
                var actualConfiguration = this.tuningConfigurations[cylinderNumber];
                actualConfiguration.Engine.SetOption(this.optionConfigurations[cylinderNumber].Engine.Options);
                // ToList copies the current turbocharger items into a new list, so the event below
                // can compare old and new even after ReinitializeCurrentConfiguration replaces the
                // field.
                var lastTcs = this.turboChargerItems.ToList();
                // The earlier turbocharger and scavenge air cooler are read from the incoming
                // configuration, not from the one being left.
                var lastTc = actualConfiguration[ConfigurationOption.TurboCharger];
                var lastScav = actualConfiguration[ConfigurationOption.ScavengeAirCooler];
                this.currentConfiguration = actualConfiguration;
                // Cleared before the rebuild. ReinitializeCurrentConfiguration assigns
                // polygonPoints again from the new rating field.
                this.polygonPoints = null;
                this.ReinitializeCurrentConfiguration();
                // ReinitializeCurrentConfiguration may leave another cached entry current, since
                // ChangeRatingPoint can switch to tuningConfigurations.Last(). This makes the
                // chosen configuration current again before the lubricating oil system is written.
                this.CurrentConfiguration = actualConfiguration;
                // The lubricating oil system stored in the configuration is looked up by id among
                // LosItems. First throws when no item has that id.
                this.ChangeLubricatingOilSystem(this.LosItems.First(item => item.LubricatingOilSystem.Id == this.currentConfiguration[ConfigurationOption.LubricatingOilSystem].Id).LubricatingOilSystem);
                this.OnTurboChargersChanged(new TurboChargersChangedEventArgs(lastTc, lastScav, lastTcs, this.turboChargerItems, this.engineType.AllowedCylinders));
                // Restricted areas are shown last, from the invalidAreasPolygon built during
                // reinitialisation.
                this.OnShowRestrictedAreas(new ShowRestrictedAreasEventArgs(this.invalidAreasPolygon, 1));
            }
        }

        public void ChangeTuning(EngineSpecification tuning)
        {
            Debug.WriteLine("\r\n");
            Debug.WriteLine($"ChangeTuning({(int)tuning},manual...) - !inProcess:{!this.inProcessPreventFlagging}");
            Debug.WriteLine("---------------------------------------------------------------");
            // The tuning is chosen for the current cylinder number: its cached configuration takes it in place of the
            // tuning it held (a lookup by tuning would find another cylinder number's or, for another engine's tuning, none).
            var actualConfiguration = this.tuningConfigurations[this.currentConfiguration.Cylinders.First().Key];
            // The tunings list is emptied and given the chosen tuning alone, so afterwards the
            // configuration has exactly one tuning.
            actualConfiguration.Engine.Tunings.Clear();
            actualConfiguration.Engine.Tunings.Add(tuning);
            // The option configuration holding this tuning is found with First, which throws when
            // none holds it. When the configuration already has options and their count matches
            // that entry's count, the entry's options are appended, so three and three give six
            // entries; otherwise SetOption receives them.
            if (actualConfiguration.Engine.Options.Any() && actualConfiguration.Engine.Options.Count == this.optionConfigurations.First(item => item.Engine.Tunings.Contains(tuning)).Engine.Options.Count)
            {
                actualConfiguration.Engine.Options.AddRange(this.optionConfigurations.First(item => item.Engine.Tunings.Contains(tuning)).Engine.Options);
            }
            else
            {
                actualConfiguration.Engine.SetOption(this.optionConfigurations.First(item => item.Engine.Tunings.Contains(tuning)).Engine.Options);
            }

            int i = 1;
            while (actualConfiguration.Engine.Options.Select(item => (int)item).Reverse().Skip(i - 1).GroupBy(item => item).Select(group => group.Key).Count(item => item == (int)tuning) > 1)
            {
                actualConfiguration.Engine.Options.Remove(actualConfiguration.Engine.Options[actualConfiguration.Engine.Options.Count - i++]);
            }

            // Same snapshot pattern as ChangeCylinder: the old list and the incoming
            // configuration's turbocharger and scavenge air cooler are captured before the
            // rebuild.
            var lastTcs = this.turboChargerItems.ToList();
            var lastTc = actualConfiguration[ConfigurationOption.TurboCharger];
            var lastScav = actualConfiguration[ConfigurationOption.ScavengeAirCooler];
            this.currentConfiguration = actualConfiguration;
            this.polygonPoints = null;
            this.ReinitializeCurrentConfiguration();
            // Here the lubricating oil system is written before the chosen configuration is made
            // current again, so it goes into whichever configuration the rebuild left current.
            this.ChangeLubricatingOilSystem(this.LosItems.First(item => item.LubricatingOilSystem.Id == this.currentConfiguration[ConfigurationOption.LubricatingOilSystem].Id).LubricatingOilSystem);
            this.CurrentConfiguration = actualConfiguration;
            this.OnShowRestrictedAreas(new ShowRestrictedAreasEventArgs(this.invalidAreasPolygon, 1));
            this.OnTurboChargersChanged(new TurboChargersChangedEventArgs(lastTc, lastScav, lastTcs, this.turboChargerItems, this.engineType.AllowedCylinders));
            // OptionsChanged is raised on every tuning change, because the option set has been
            // rebuilt from the option configuration that holds the tuning.
            this.OnOptionAvailabilityChange(new SpecificationItemChangedEventArgs(this.currentConfiguration.Engine.Options, this.liveOptionItems));
        }

        public void ChangeOptions(EngineSpecification option, bool selected)
        {
            Debug.WriteLine("\r\n");
            Debug.WriteLine($"ChangeOptions({(int)option},{selected}) - !inProcess:{!this.inProcessPreventFlagging}");
            Debug.WriteLine("---------------------------------------------------------------");
            // The test compares the current tunings, narrowed to those the option is available
            // for, with the full tunings. When IsEquivalentTo accepts them, every current tuning
            // supports the option, and the option is toggled on every cached configuration in both
            // lists.
            if (this.currentConfiguration.Engine.Tunings.Intersect(option.AvailableFor()).IsEquivalentTo(this.currentConfiguration.Engine.Tunings))
            {
                this.tuningConfigurations.ForEach(tcs => tcs.Engine.ToggleOption(option));
                this.optionConfigurations.ForEach(op => op.Engine.ToggleOption(option));
            }
            else
            {
                // Otherwise the first current tuning that supports the option is kept. Tunings A
                // and B with an option available for B and C give Intersect B, so B is kept and A
                // is removed. When no current tuning supports the option, First throws.
                var engineSpecification = this.currentConfiguration.Engine.Tunings.Intersect(option.AvailableFor()).First();
                // Only the last option configuration holding the kept tuning has the option
                // toggled, and the kept tuning is passed along with it.
                var configuration = this.optionConfigurations.Last(item => item.Engine.Tunings.Contains(engineSpecification));
                configuration.Engine.ToggleOption(option, engineSpecification);
                // ToList takes a copy first because the loop removes items from the same Tunings
                // list it filters, and changing a List while enumerating it throws.
                foreach (var tuning in this.currentConfiguration.Engine.Tunings.Where(item => !item.Equals(engineSpecification)).ToList())
                {
                    // Every other tuning is removed both from the last cached tuning configuration
                    // that holds it and from the current configuration.
                    this.tuningConfigurations.Last(item => item.Engine.Tunings.Contains(tuning)).Engine.RemoveTuning(tuning);
                    this.currentConfiguration.Engine.Tunings.Remove(tuning);
                }
            }

            // Unlike ChangeCylinder and ChangeTuning, the snapshot is taken from the configuration
            // that is current before the rebuild, since no other cached entry is chosen here.
            var lastTcs = this.turboChargerItems.ToList();
            var lastTc = this.currentConfiguration[ConfigurationOption.TurboCharger];
            var lastScav = this.currentConfiguration[ConfigurationOption.ScavengeAirCooler];
            this.polygonPoints = null;
            this.ReinitializeCurrentConfiguration();
            this.OnShowRestrictedAreas(new ShowRestrictedAreasEventArgs(this.invalidAreasPolygon, 1));
            this.OnTurboChargersChanged(new TurboChargersChangedEventArgs(lastTc, lastScav, lastTcs, this.turboChargerItems, this.engineType.AllowedCylinders));
            // TuningsChanged is raised on every option change, because the else branch above may
            // have removed tunings.
            this.OnTuningAvailabilityChange(new SpecificationItemChangedEventArgs(this.currentConfiguration.Engine.Tunings, this.liveTuningItems));
        }

        public void ChangeRatingPoint(double speed, double power, bool tryHoldChangedValue, bool forceChange = false)
        {
            // Snapping uses exact equality, since Math.Abs(x) <= 0 holds only for 0 and fails for
            // NaN. Take engine points (100, 80) and (90, 60) and a request of (95, 80): the power
            // matches, so speed becomes 100. The speed check below then runs with the snapped
            // speed.
            if (this.currentConfiguration.Engine.Point.Any(item => Math.Abs(item.Power - power) <= 0))
            {
                speed = this.currentConfiguration.Engine.Point.First(item => Math.Abs(item.Power - power) <= 0).Speed;
            }

            // A request whose speed equals an engine point's speed takes that point's power. This
            // can undo a power the caller asked for, and ChangeCsr relies on this method as well.
            if (this.currentConfiguration.Engine.Point.Any(item => Math.Abs(item.Speed - speed) <= 0))
            {
                power = this.currentConfiguration.Engine.Point.First(item => Math.Abs(item.Speed - speed) <= 0).Power;
            }

            Debug.WriteLine("\r\n");
            Debug.WriteLine($"ChangeRatingPoint(speed={speed}, power={power}, tryHoldChangedValue:{tryHoldChangedValue}) - !inProcess:{!this.inProcessPreventFlagging}");
            Debug.WriteLine("---------------------------------------------------------------");
            // For a SlowTurning model without the Tier3NOxCertification option, the last tuning
            // configuration is used in place of the current one. It is made current below, and
            // everything after that works on it.
            var cfg = this.currentConfiguration.Engine.Model.HasFlag(EngineModel.SlowTurning) && !this.currentConfiguration.Engine.Options.Contains(EngineTypeItem.Tier3NOxCertification) ? this.tuningConfigurations.Last() : this.currentConfiguration;
            var lastTcs = this.turboChargerItems.ToList();
            var lastTc = cfg[ConfigurationOption.TurboCharger];
            var lastScav = cfg[ConfigurationOption.ScavengeAirCooler];
            // Compares the point's speed-to-power ratio with that of invalidPoint, which
            // GetCsrValue stores when a point falls outside the polygon box. Point (90, 60) gives
            // 1.5 against (100, 80) at 1.25, so the result is true. Before any such store
            // invalidPoint is (0, 0), its ratio 0/0 is NaN, and the comparison is false.
            var limitByPolygon = (double)speed / power > this.invalidPoint.X / this.invalidPoint.Y;
            this.currentConfiguration = cfg;
            if (tryHoldChangedValue || forceChange)
            {
                // When the requested power equals the configuration's last engine point power
                // exactly, the saved CSR is 1; otherwise it is the stored Csr.
                var oldCsrValue = power != this.currentConfiguration.Engine.Point.Last().Power ? this.currentConfiguration.Csr : 1;
                // The new point keeps the previous point's PointType, or None when there was no
                // previous point.
                this.currentConfiguration.RatingPoint = new RatingFieldPoint { Power = power, PointType = this.currentConfiguration.RatingPoint?.PointType ?? RatingFieldPointType.None, Speed = speed };
                // A recalculation happens when the caller asks to hold the value or when the point
                // lies beyond the invalidPoint ratio. A forced change inside that ratio goes to
                // the rating field lookup in the else branch.
                if (tryHoldChangedValue || limitByPolygon)
                {
                    // GetCsrValue measures the point just stored against the current standard
                    // polygon, and may update invalidPoint as it does so.
                    var newCsrValue = this.GetCsrValue();
                    // A non-negative result is a real CSR and rebuilds the curve. The negative
                    // codes (-2 above or right of the curve's bounds, -3 below or left, -4 below
                    // the last engine-type power) leave the point as set without rebuilding.
                    switch (newCsrValue)
                    {
                        // The default case takes every result other than -1 to -4, including real
                        // CSR values and whatever GetConstantCsrValue returns.
                        default:
                        {
                            if (forceChange)
                            {
                                if (limitByPolygon)
                                {
                                    // For a forced change beyond the ratio, the CSR is computed
                                    // for the rating point of the Gas VarylogicItems entry, and
                                    // then the caller's point is put back. Find returns null when
                                    // no Gas entry exists.
                                    var rpPoint = this.CurrentConfiguration.RatingPoint;
                                    this.CurrentConfiguration.RatingPoint = this.VarylogicItems.Find(arg => arg.EngineMode == EngineMode.Gas).RatingPoint;
                                    newCsrValue = this.GetCsrValue();
                                    this.CurrentConfiguration.RatingPoint = rpPoint;
                                }
                            }
                            else
                            {
                                // When holding a value, the point is set again and measured, and
                                // Csr is reset to the value saved above. ChangeStandardCsr ends by
                                // writing GetCsrValue's result into Csr, so the reset value lasts
                                // only until that call.
                                this.CurrentConfiguration.RatingPoint = new RatingFieldPoint { Power = power, PointType = this.currentConfiguration.RatingPoint?.PointType ?? RatingFieldPointType.None, Speed = speed };
                                newCsrValue = this.GetCsrValue();
                                this.CurrentConfiguration.Csr = oldCsrValue;
                            }

                            // Here the polygon is reshaped for the new CSR. The negative cases
                            // below leave the polygon and Csr as they were.
                            this.ChangeStandardCsr(newCsrValue);
                        }

                            break;
                        case -1:
                            break;
                        case -2:
                            break;
                        case -3:
                            break;
                        case -4:
                            break;
                    }

                    Debug.WriteLine($"GetCsrValue() returns {(double)speed / power}.");
                }
                else
                {
                    // A forced change inside the ratio looks for a current rating field point with
                    // RatingFieldId 19 at exactly this speed and power and takes its Csr. Without
                    // a match, the polygon is rebuilt for the stored Csr.
                    if (this.currentRatingField.Any(p => p.RatingFieldId == 19 && p.Speed == speed && p.Power == power))
                    {
                        this.currentConfiguration.Csr = this.currentRatingField.First(p => p.RatingFieldId == 19 && p.Speed == speed && p.Power == power).Csr;
                    }
                    else
                    {
                        this.ChangeStandardCsr(this.currentConfiguration.Csr);
                    }

                    Debug.WriteLine("Change Rating Point to invalid value. No Match found, so constant CSR value.");
                }
            }
            else
            {
                // With neither flag set, the point is stored as requested, the polygon is rebuilt
                // for the stored Csr, and restricted areas are shown for this configuration's
                // cylinder number.
                this.currentConfiguration.RatingPoint = new RatingFieldPoint { Power = power, PointType = this.currentConfiguration.RatingPoint?.PointType ?? RatingFieldPointType.None, Speed = speed };
                this.ChangeStandardCsr(this.currentConfiguration.Csr);
                this.OnShowRestrictedAreas(new ShowRestrictedAreasEventArgs(this.invalidAreasPolygon, cfg.Cylinders.First().Key));
            }

            // A point below the engine type's last power is sent again with that power and forced.
            // Last power 60 and a request for 50 gives a recursive call with 60. The return means
            // the events below are raised by the inner call, not this one.
            if (this.CurrentConfiguration.RatingPointOrSmcr.Power < this.engineType.Point.Last().Power)
            {
                this.ChangeRatingPoint(speed, this.engineType.Point.Last().Power, false, true);
                return;
            }

            // Once the point is final, the input selection is refreshed and the lubricating oil
            // system is written again from the id stored in the configuration, before the
            // availability events are raised.
            this.UpdateInputSelection();
            this.ChangeLubricatingOilSystem(this.LosItems.FirstOrDefault(item => item.LubricatingOilSystem.Id == cfg[ConfigurationOption.LubricatingOilSystem].Id).LubricatingOilSystem);
            this.OnLubOilSystemAvailabilityChange(new LubOilSystemsChangedEventArgs(this.LosItems.Select(item => item.LubricatingOilSystem).ToList(), this.InputSelection.LubricatingOilSystem));
            this.OnCoolingSystemAvailabilityChange(new CoolingSystemChangedEventArgs(this.liveCoolingSystemItems, this.InputSelection.CoolingSystem));
            // The auxiliary array holds exactly two systems, the lubricating oil system and the
            // cooling system chosen by the ids in the configuration. Each First throws when its id
            // is missing.
            this.OnRatingPointChanged(new RatingPointChangedEventArgs(speed, power, lastTcs, this.turboChargerItems, lastTc, lastScav, new IAuxiliarySystem[] { this.LosItems.First(item => item.LubricatingOilSystem.Id == cfg[ConfigurationOption.LubricatingOilSystem].Id).LubricatingOilSystem, this.liveCoolingSystemItems.First(item => item.Id == cfg[ConfigurationOption.CoolingSystem].Id) }, this.engineType.AllowedCylinders));
            // Only one RatingFieldChanged is raised, for the first option found in this order:
            // VariFuelOpportunityLoadSpecification, ICS4080, ICS4345, ICS4085, ICS4385, ICS4090,
            // then ICSAndWP90 mapped to the ICSAndWPBypassVariant flag. From this point cfg and
            // currentConfiguration are the same object.
            if (cfg.Engine.Options.Contains(EngineTypeItem.VariFuelOpportunityLoadSpecification))
            {
                this.OnRatingFieldChanged(new RatingFieldChangedEventArgs(RatingFieldName.RatingField_Varylogic, true));
            }
            else
            {
                if (this.currentConfiguration.Engine.Options.Contains(EngineTypeItem.ICS4080Variant))
                {
                    this.OnRatingFieldChanged(new RatingFieldChangedEventArgs(ICS4080Variant: true));
                }
                else
                {
                    if (this.currentConfiguration.Engine.Options.Contains(EngineTypeItem.ICS4345Variant))
                    {
                        this.OnRatingFieldChanged(new RatingFieldChangedEventArgs(ICS4345Variant: true));
                    }
                    else
                    {
                        if (this.currentConfiguration.Engine.Options.Contains(EngineTypeItem.ICS4085Variant))
                        {
                            this.OnRatingFieldChanged(new RatingFieldChangedEventArgs(ICS4085Variant: true));
                        }
                        else
                        {
                            if (this.currentConfiguration.Engine.Options.Contains(EngineTypeItem.ICS4385Variant))
                            {
                                this.OnRatingFieldChanged(new RatingFieldChangedEventArgs(ICS4385Variant: true));
                            }
                            else
                            {
                                if (this.currentConfiguration.Engine.Options.Contains(EngineTypeItem.ICS4090Variant))
                                {
                                    this.OnRatingFieldChanged(new RatingFieldChangedEventArgs(ICS4090Variant: true));
                                }
                                else
                                {
                                    if (this.currentConfiguration.Engine.Options.Contains(EngineTypeItem.ICSAndWP90Variant))
                                    {
                                        this.OnRatingFieldChanged(new RatingFieldChangedEventArgs(ICSAndWPBypassVariant: true));
                                    }
                                    else
                                    {
                                        // With none of those options, the name is empty and the
                                        // flag is true when the model has StandardCsr or the first
                                        // tuning's value is 26. First throws when the
                                        // configuration has no tunings.
                                        this.OnRatingFieldChanged(new RatingFieldChangedEventArgs(string.Empty, this.currentConfiguration.Engine.Model.HasFlag(EngineModel.StandardCsr) || (int)this.currentConfiguration.Engine.Tunings.First() == 26));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Raised last, with the turbocharger snapshot taken before the point changed.
            this.OnTurboChargersChanged(new TurboChargersChangedEventArgs(lastTc, lastScav, lastTcs, this.turboChargerItems, this.engineType.AllowedCylinders));
        }

        public void ChangeCsr(double csrValue)
        {
            // The CSR is applied by scaling the current point's power at unchanged speed and
            // forcing the change, so power 80 with 0.9 gives 72. A rating point must already
            // exist. Snapping in ChangeRatingPoint can still move the point when 72 matches an
            // engine point's power.
            this.ChangeRatingPoint(this.currentConfiguration.RatingPoint.Speed, this.currentConfiguration.RatingPoint.Power * csrValue, false, true);
        }

        #endregion // Cylinders

        /// <summary>Changes the turbo charger</summary>
        /// <param name="turboChargerId">The turbo charger identifier</param>
        /// <param name="scavengeAirCoolerId">The scavenge air cooler identifier</param>
        /// <remarks>Does only change TC and SAC and nothing else as caling ChangeRatingPoint() would override manual entered power-value</remarks>
        public void ChangeTurboCharger(int turboChargerId, int scavengeAirCoolerId)
        {
            Debug.WriteLine("\r\n");
            Debug.WriteLine($"ChangeTurboCharger({turboChargerId},{scavengeAirCoolerId}) - !inProcess:{!this.inProcessPreventFlagging}");
            Debug.WriteLine("---------------------------------------------------------------");
            // The turbocharger is found by id among the current items, and First throws when none
            // matches. The scavenge air cooler must be among that turbocharger's
            // AvailableScavengeOptions.
            this.currentConfiguration[ConfigurationOption.TurboCharger] = this.turboChargerItems.First(turboChargerItem => turboChargerItem.Id == turboChargerId).Configuration;
            this.currentConfiguration[ConfigurationOption.ScavengeAirCooler] = this.turboChargerItems.First(turboChargerItem => turboChargerItem.Id == turboChargerId).AvailableScavengeOptions.First(scavengeAirCoolerItem => scavengeAirCoolerItem.Id == scavengeAirCoolerId).Configuration;
            int j = 1;
            // Retries run while ScavengeAirCoolerItems has more than one entry and does not hold
            // exactly one with the requested id, and while j is below the number of the
            // turbocharger's options that share the stored cooler id. Each retry is a full
            // recursive call with its own events. Because ++j is pre-increment, the first retry
            // uses option index 2.
            while (this.ScavengeAirCoolerItems.Count != 1 && this.ScavengeAirCoolerItems.Count(item => item.Id == scavengeAirCoolerId) != 1 && j < this.turboChargerItems.First(item => item.Id == this.currentConfiguration[ConfigurationOption.TurboCharger].Id).AvailableScavengeOptions.Select(item => item.Id).Count(item => item == this.currentConfiguration[ConfigurationOption.ScavengeAirCooler].Id))
            {
                this.ChangeTurboCharger(this.currentConfiguration[ConfigurationOption.TurboCharger].Id, this.turboChargerItems.First(item => item.Id == this.currentConfiguration[ConfigurationOption.TurboCharger].Id).AvailableScavengeOptions[++j].Id);
            }

            // The snapshot is taken after the assignment above, so the event's earlier
            // turbocharger and cooler are the ones just selected.
            var lastTc = this.currentConfiguration[ConfigurationOption.TurboCharger];
            var lastScav = this.currentConfiguration[ConfigurationOption.ScavengeAirCooler];
            var lastTcs = this.turboChargerItems.ToList();
            // The input selection is refreshed before the lubricating oil system is written back
            // from the id stored in the configuration.
            this.UpdateInputSelection();
            this.ChangeLubricatingOilSystem(this.LosItems.First(item => item.LubricatingOilSystem.Id == this.currentConfiguration[ConfigurationOption.LubricatingOilSystem].Id).LubricatingOilSystem);
            this.OnTurboChargersChanged(new TurboChargersChangedEventArgs(lastTc, lastScav, lastTcs, this.turboChargerItems, this.engineType.AllowedCylinders));
        }

        /// <summary>Changes the turbo charger size</summary>
        /// <param name="turboChargerName">The turbo charger name</param>
        public void ChangeTurboChargerSize(string turboChargerName)
        {
            Debug.WriteLine("\r\n");
            Debug.WriteLine($"ChangeTurboChargerSize({turboChargerName}) - !inProcess:{!this.inProcessPreventFlagging}");
            Debug.WriteLine("---------------------------------------------------------------");
            // Find returns null for an unknown name, and the .Configuration access then throws.
            // The earlier turbocharger reported here is the target's configuration, not the one
            // being replaced.
            var lastTc = this.turboChargerItems.Find(item => item.Name == turboChargerName).Configuration;
            var lastScav = this.currentConfiguration[ConfigurationOption.ScavengeAirCooler];
            var lastTcs = this.turboChargerItems.ToList();
            // The current cooler id is kept, so it must be among the new turbocharger's options,
            // or First throws. ChangeTurboCharger raises TurboChargersChanged itself, so a size
            // change raises the event twice.
            this.ChangeTurboCharger(this.turboChargerItems.Find(item => item.Name == turboChargerName).Id, this.turboChargerItems.Find(item => item.Name == turboChargerName).AvailableScavengeOptions.First(scav => scav.Id == this.currentConfiguration[ConfigurationOption.ScavengeAirCooler].Id).Id);
            this.OnTurboChargersChanged(new TurboChargersChangedEventArgs(lastTc, lastScav, lastTcs, this.turboChargerItems, this.engineType.AllowedCylinders));
        }

        /// <summary>Changes the cooling system</summary>
        /// <param name="auxiliarySystem">The cooling system</param>
        public void ChangeCoolingSystem(IAuxiliarySystem auxiliarySystem)
        {
            Debug.WriteLine("\r\n");
            Debug.WriteLine($"ChangeCoolingSystem({auxiliarySystem.Id}) - !inProcess:{!this.inProcessPreventFlagging}");
            Debug.WriteLine("---------------------------------------------------------------");
            // The system is stored as a new OptionConfiguration built from its id and the system
            // object.
            this.currentConfiguration[ConfigurationOption.CoolingSystem] = new OptionConfiguration(auxiliarySystem.Id, auxiliarySystem);
            this.UpdateInputSelection();
            // The cast requires the argument to be a CoolingSystem; any other IAuxiliarySystem
            // throws InvalidCastException.
            this.OnCoolingSystemAvailabilityChange(new CoolingSystemChangedEventArgs(this.liveCoolingSystemItems, (CoolingSystem)auxiliarySystem));
        }

        /// <summary>Changes the lubricating oil system</summary>
        /// <param name="auxiliarySystem">The lubricating oil system</param>
        public void ChangeLubricatingOilSystem(IAuxiliarySystem auxiliarySystem)
        {
            Debug.WriteLine("\r\n");
            Debug.WriteLine($"ChangeLubricatingOilSystem({auxiliarySystem.Id}) - !inProcess:{!this.inProcessPreventFlagging}");
            Debug.WriteLine("---------------------------------------------------------------");
            // No availability event is raised here. ChangeRatingPoint raises LubOilSystemsChanged
            // after calling this method.
            this.currentConfiguration[ConfigurationOption.LubricatingOilSystem] = new OptionConfiguration(auxiliarySystem.Id, auxiliarySystem);
            this.UpdateInputSelection();
        }

        /// <summary>Gets the CSR value</summary>
        /// <returns> The CSR value. Negative when outside the polygon of the rating field</returns>
        public double GetCsrValue()
        {
            // For ConstantCSR models, a power of .035 or less is sent to GetConstantCsrValue
            // instead of the polygon checks below.
            bool constantCsrValue = this.currentConfiguration.Engine.Model.HasFlag(EngineModel.ConstantCSR);
            // The bounding box of the standard polygon. Min and Max throw when the polygon is
            // empty, so ReinitializeCurrentConfiguration must have built it first.
            double limitLeftX = this.standardPowerCurvePolygonPoints.Min(point => point.X);
            double limitRightX = this.standardPowerCurvePolygonPoints.Max(point => point.X);
            double limitLowerY = this.standardPowerCurvePolygonPoints.Min(point => point.Y);
            double limitUpperY = this.standardPowerCurvePolygonPoints.Max(point => point.Y);
            // Outside the box, or in the constant-CSR low-power case, invalidPoint becomes the
            // polygon point nearest the rating point. It keeps that value until the next time this
            // happens, and ChangeRatingPoint compares ratios against it.
            if (!((this.CurrentConfiguration.RatingPoint.Power > .035 || !constantCsrValue) && limitUpperY >= this.CurrentConfiguration.RatingPoint.Power && limitLowerY <= this.CurrentConfiguration.RatingPoint.Power && limitRightX >= this.CurrentConfiguration.RatingPoint.Speed && limitLeftX <= this.CurrentConfiguration.RatingPoint.Speed))
            {
                this.invalidPoint = this.GetNearestPolygonPoint(new Point(this.currentConfiguration.RatingPoint.Speed, this.currentConfiguration.RatingPoint.Power), this.standardPowerCurvePolygonPoints);
            }

            // The -4 check runs before the bounding-box checks, so a power below the last
            // engine-type point (the least power of the type) always reports -4, whatever its speed.
            if (this.currentConfiguration.RatingPointOrSmcr.Power < this.engineType.Point.Last().Power)
            {
                return -4;
            }
            else
            {
                if (this.CurrentConfiguration.RatingPoint.Power > .035 || !constantCsrValue)
                {
                    if (limitRightX >= this.CurrentConfiguration.RatingPoint.Speed && limitLeftX <= this.CurrentConfiguration.RatingPoint.Speed)
                    {
                        if (limitUpperY >= this.CurrentConfiguration.RatingPoint.Power && limitLowerY <= this.CurrentConfiguration.RatingPoint.Power)
                        {
                            // Inside the box, the CSR is the point's power divided by the Y of the
                            // power curve intersection at its speed, so power 72 under an
                            // intersection at 80 gives 0.9. The two bracketing vertices are found
                            // by exact speed match, so First throws when no polygon vertex has
                            // exactly that speed.
                            return this.CurrentConfiguration.RatingPoint.Power / GetPowerCurveIntersection(this.standardPowerCurvePolygonPoints.First(point => Math.Abs(point.X - this.CurrentConfiguration.RatingPoint.Speed) <= 0 && point.Y >= this.CurrentConfiguration.RatingPoint.Power), this.standardPowerCurvePolygonPoints.First(item => Math.Abs(item.X - this.CurrentConfiguration.RatingPoint.Speed) <= 0 && item.Y <= this.CurrentConfiguration.RatingPoint.Power), new Point(this.CurrentConfiguration.RatingPoint.Speed, this.CurrentConfiguration.RatingPoint.Power), this.standardPowerCurvePolygonPoints).Y;
                        }
                        else
                        {
                            // Inside the speed range, a point above the box returns -2 and a point
                            // below it returns -3.
                            return limitUpperY < this.CurrentConfiguration.RatingPoint.Power ? -2 : -3;
                        }
                    }
                    else
                    {
                        // Outside the speed range, a speed below the box's right edge means it
                        // lies left of the left edge and returns -3. With a box from 70 to 100, a
                        // speed of 105 returns -2.
                        return limitRightX > this.CurrentConfiguration.RatingPoint.Speed ? -3 : -2;
                    }
                }
                else
                {
                    // Speed is rounded to a whole number first; Math.Round rounds halves to even,
                    // so 94.6 gives 95 and 94.5 gives 94.
                    return this.GetConstantCsrValue(Math.Round(this.CurrentConfiguration.RatingPoint.Speed, 0), 3.5, this.standardPowerCurvePolygonPoints);
                }
            }
        }

        public void ChangeStandardCsr(double csr)
        {
            // The selected point is saved here and restored at the end as a new object, because
            // lookups inside the loop read the rating point while the polygon is being rebuilt.
            var lastSelectedPoint = this.CurrentConfiguration.RatingPointOrSmcr;

            // When invalidAreasPolygon is empty, nothing is reshaped, and the method only restores
            // the point and recomputes Csr.
            foreach (var ratingFiledPoints in this.invalidAreasPolygon)
            {
                // Working on clones keeps the edits below out of invalidAreasPolygon, so every
                // later CSR change starts from the same points.
                var cloneRatingFieldPoints = ratingFiledPoints.Select(item => (RatingFieldPoint)item.Clone()).ToList();

                // CSR line
                var csrTw = cloneRatingFieldPoints.First(item => item.PointType.HasFlag(RatingFieldPointType.PowerCurve) && item.Csr == 1);
                var csrPStart = new Point(csrTw.Speed, csrTw.Power * csr);
                // The maximum power at the start speed is found among points whose type is exactly
                // PowerCurve, with no other flag. Power 85 with csr 0.9 gives the scaled limit
                // (100, 76.5).
                var csrTwMaxPower = cloneRatingFieldPoints.Where(item => Math.Abs(item.Speed - csrTw.Speed) <= 0 && item.PointType == RatingFieldPointType.PowerCurve).OrderBy(item => item.Power).Last();
                var pLimitMax = new Point(csrTw.Speed, csrTwMaxPower.Power);
                var csrPLimitMax = new Point(csrTw.Speed, csrTwMaxPower.Power * csr);
                var csrLinePoints = GetCsrLinePoints(csrPStart, pLimitMax, csrPLimitMax, cloneRatingFieldPoints);
                // The last power-curve point left of the start speed, which the guard below
                // compares with; Last throws when no such point exists.
                var csrRfpLastCloneBefore = cloneRatingFieldPoints.Last(item => item.PointType.HasFlag(RatingFieldPointType.PowerCurve) && item.Speed < csrPStart.X);

                // Do not change CSR lines if power of last CSR line point is less than power of last rating field point before csr line
                if (csrLinePoints.Last().Power >= csrRfpLastCloneBefore.Power && csrPLimitMax.X > 0)
                {
                    // Remove all rating field points before start of CSR line
                    cloneRatingFieldPoints.RemoveAll(item => item.PointType.HasFlag(RatingFieldPointType.PowerCurve) && item.Speed < csrPStart.X);

                    // Concatenate CSR line and clone rating field points while skipping the first rating field point (which is equal to the first CSR line point)
                    cloneRatingFieldPoints = csrLinePoints.Concat(cloneRatingFieldPoints.Skip(1)).ToList();

                    // Find custom limit line points (min speed, max speed etc.)
                    // The points represents the minimum of each rating field row (= each retaling field point list); a row may contain multiple points (e.g. with speed limit marker)
                    var customLimitLinePoints = new List<RatingFieldPoint>();
                    var slope = double.NaN;    // Slope of a rating field row, e.g. variable engine load
                    // recordPoint marks a run of points that share one speed. For consecutive
                    // points a, b, c at one speed followed by d at another, a and b set the flag
                    // and c is added as the run's last point.
                    var recordPoint = false;
                    for (int i = 0; i < cloneRatingFieldPoints.Count; i++)
                    {
                        // VariableEngineLoad points are tested first, so they are always added
                        // whatever other flags they carry.
                        if (cloneRatingFieldPoints[i].PointType.HasFlag(RatingFieldPointType.VariableEngineLoad))
                        {
                            customLimitLinePoints.Add(cloneRatingFieldPoints[i]);
                        }
                        else if (cloneRatingFieldPoints[i].PointType.HasFlag(RatingFieldPointType.Overload))
                        {
                            // Do not add overload line to custom limit line
                        }
                        else if (cloneRatingFieldPoints[i].PointType.HasFlag(RatingFieldPointType.PowerCurve))
                        {
                            if (cloneRatingFieldPoints[i].PointType.HasFlag(RatingFieldPointType.MinSpeed) ||
                                cloneRatingFieldPoints[i].PointType.HasFlag(RatingFieldPointType.MaxSpeed) ||
                                cloneRatingFieldPoints[i].PointType.HasFlag(RatingFieldPointType.PowerRestrictedArea) ||
                                cloneRatingFieldPoints[i].PointType.HasFlag(RatingFieldPointType.SpeedRestrictedArea) ||
                                cloneRatingFieldPoints[i].PointType.HasFlag(RatingFieldPointType.MinLoad))
                            {
                                // A marker point at the same speed as the last limit point has its
                                // flags merged into that point. The merged entry is the same
                                // object as in cloneRatingFieldPoints, so the flags show there as
                                // well.
                                RatingFieldPoint lastCustomLimitLinePoint = customLimitLinePoints.Last();
                                if (lastCustomLimitLinePoint.Speed == cloneRatingFieldPoints[i].Speed)
                                {
                                    lastCustomLimitLinePoint.PointType |= cloneRatingFieldPoints[i].PointType;
                                }
                                else
                                {
                                    customLimitLinePoints.Add(cloneRatingFieldPoints[i]);
                                }
                            }
                            else if (cloneRatingFieldPoints[i + 1].Speed == cloneRatingFieldPoints[i].Speed)
                            {
                                recordPoint = true;
                            }
                            else if (recordPoint)
                            {
                                recordPoint = false;
                                customLimitLinePoints.Add(cloneRatingFieldPoints[i]);
                            }
                            else if (Math.Round(cloneRatingFieldPoints[i].Power, 4) != Math.Round(cloneRatingFieldPoints[i + 1].Power, 4))
                            {
                                // The slope is change of speed per change of power, and a point is
                                // added only where it changes. (100, 80) to (95, 75) gives 1, a
                                // next step to (90, 70) also gives 1 and adds nothing, and a step
                                // to (88, 60) gives 0.2 and adds a point. slope starts as NaN,
                                // which compares unequal to every value, so the first sloped
                                // segment is always added.
                                var calculatedSlope = (cloneRatingFieldPoints[i + 1].Speed - cloneRatingFieldPoints[i].Speed) / (cloneRatingFieldPoints[i + 1].Power - cloneRatingFieldPoints[i].Power);
                                if (slope != calculatedSlope)
                                {
                                    slope = calculatedSlope;
                                    customLimitLinePoints.Add(cloneRatingFieldPoints[i]);
                                }
                            }
                        }
                    }

                    // Three points needed to create the standard graph polygon
                    if (customLimitLinePoints.Count >= 3)
                    {
                        // Candidates are power-curve points flagged both MaxLoad and PartLoad,
                        // skipping the first clone point, which is the first CSR line point.
                        var rowPoints = cloneRatingFieldPoints.Skip(1).Where(item => item.PointType.HasFlag(RatingFieldPointType.PowerCurve) && item.PointType.HasFlag(RatingFieldPointType.MaxLoad) && item.PointType.HasFlag(RatingFieldPointType.PartLoad)).ToList();
                        // The first candidate with Csr strictly between 0.9 and 1 is appended
                        // again, so that object appears twice in rowPoints; First throws when
                        // there is none.
                        rowPoints.Add(rowPoints.First(item => item.Csr > 0.9 && item.Csr < 1));

                        // Kept candidates share a speed with some limit point. They are ordered
                        // with Constant points first, since a descending sort on a bool puts true
                        // first, then by power and speed.
                        var finalList = rowPoints.Where(item => customLimitLinePoints.Any(item2 => Math.Abs(item.Speed - item2.Speed) <= 0)).OrderByDescending(item => item.PointType.HasFlag(RatingFieldPointType.Constant)).ThenBy(item => item.Power).ThenBy(item => item.Speed).ToList();
                        var customLimitLineXMin = customLimitLinePoints.Min(item => item.Speed);
                        var pMinXList = rowPoints.Where(item => Math.Abs(item.Speed - customLimitLineXMin) <= 0).ToList();
                        if (pMinXList.Any())
                        {
                            // The ternary gives 0 when a point carries MinLoad or PartLoad, so the
                            // test picks the first power-curve point at the minimum speed that has
                            // either flag.
                            var pMinX = pMinXList.First(item => item.PointType.HasFlag(RatingFieldPointType.PowerCurve) && Math.Abs(item.PointType.HasFlag(RatingFieldPointType.MinLoad) || item.PointType.HasFlag(RatingFieldPointType.PartLoad) ? 0 : 1) <= 0);
                            // When some limit point lies lower than that point, Constant MinLoad
                            // points at the minimum speed are dropped, but only if a point further
                            // right remains. Otherwise non-Constant MinLoad points at that speed
                            // are dropped.
                            if (customLimitLinePoints.Min(item => item.Power) < pMinX.Power)
                            {
                                if (finalList.Any(item => item.Speed > customLimitLineXMin))
                                {
                                    finalList.RemoveAll(item => Math.Abs(item.Speed - customLimitLineXMin) <= 0 && item.PointType.HasFlag(RatingFieldPointType.Constant) && item.PointType.HasFlag(RatingFieldPointType.MinLoad));
                                }
                            }
                            else
                            {
                                finalList.RemoveAll(item => Math.Abs(item.Speed - customLimitLineXMin) <= 0 && !item.PointType.HasFlag(RatingFieldPointType.Constant) && item.PointType.HasFlag(RatingFieldPointType.MinLoad));
                            }
                        }

                        // Removes every point whose speed is below the smallest limit point speed;
                        // the reference speed used is that minimum on both sides of the condition.
                        finalList.RemoveAll(item => item.Speed - (finalList.Count(item.Equals) == 1 ? customLimitLineXMin : customLimitLinePoints.Min(item2 => item2.Speed)) < 0);
                        // A power-curve MaxSpeed point is dropped when an Overload MaxSpeed point
                        // at the same speed is in the list.
                        finalList.RemoveAll(item => item.PointType.HasFlag(RatingFieldPointType.PowerCurve) && item.PointType.HasFlag(RatingFieldPointType.MaxSpeed) && finalList.Any(item2 => item2.PointType.HasFlag(RatingFieldPointType.MaxSpeed) && item2.PointType.HasFlag(RatingFieldPointType.Overload) && Math.Abs(item.Speed - item2.Speed) <= 0));
                        foreach (RatingFieldPoint point in rowPoints.OrderBy(item => item.Power).ThenBy(item => item.Speed))
                        {
                            // Limit points not yet in the list are added in order of power, then
                            // speed.
                            if (customLimitLinePoints.Any(item => Math.Abs(item.Speed - point.Speed) <= 0 && Math.Abs(item.Power - point.Power) <= 0) && finalList.All(item => !(Math.Abs(item.Speed - point.Speed) <= 0 && Math.Abs(item.Power - point.Power) <= 0)))
                            {
                                if (finalList.Any(item => item.Speed < point.Speed))
                                {
                                    var lastFinalListRowPoints = finalList.GetRowPoints(finalList.Last(item => item.Speed < point.Speed));
                                    var recentListsPower = lastFinalListRowPoints.Select(item => item.Power).OrderBy(item => item).ToList();
                                    var left = point.Power == lastFinalListRowPoints.First(item => Math.Abs(item.Speed - finalList.Last(item2 => item2.Speed < point.Speed).Speed) <= 0).Power;
                                    var right = recentListsPower.Count > 1 && point.Power == recentListsPower[recentListsPower.Count - 2];
                                    var left1 = lastFinalListRowPoints.Count > 2;
                                    // && binds tighter than ||, so the last point left of the new
                                    // one is replaced when the power matches that row's first
                                    // point, or when it matches the row's second-highest power and
                                    // the row holds more than two points.
                                    if (left || right && left1)
                                    {
                                        finalList.Remove(finalList.Last(item => item.Speed < point.Speed));
                                    }
                                }

                                finalList.Add(point);
                            }
                        }

                        // The list is sorted again after the additions, in the same order as
                        // before.
                        finalList = finalList.OrderByDescending(item => item.PointType.HasFlag(RatingFieldPointType.Constant)).ThenBy(item => item.Power).ThenBy(item => item.Speed).ToList();

                        // Add loweset right line point of next CSR line (e.g. 99%)
                        if (!(Math.Abs(this.RatingField[finalList.First().RatingFieldId].First().Csr - finalList.First().Csr) <= 0) && finalList.First(item => Math.Abs(item.Power - finalList.First().Power) <= 0).Speed != this.engineType.Point.Last().Speed)
                        {
                            // FindIndex compares the rows with ==, which on lists means the same
                            // list instance, and the search starts one row after it.
                            for (int i = this.RatingField.FindIndex(item => item == this.RatingField[finalList.First().RatingFieldId]) + 1; i < this.RatingField.Count; i++)
                            {
                                var ratingFlieldPoint = this.RatingField[i].Where(item => item.PointType.HasFlag(RatingFieldPointType.MaxLoad)).OrderBy(item => item.Power).First();
                                if (ratingFlieldPoint.Power > finalList.First().Power && ratingFlieldPoint.Speed > finalList.First().Speed)
                                {
                                    finalList.Insert(0, ratingFlieldPoint);
                                    break;
                                }
                            }
                        }

                        // The last candidate with Csr above 0.9999 marks the RatingField row that
                        // receives the new corner point below.
                        var rowPointsLast = rowPoints.Last(item => item.Csr > 0.9999);
                        // When the list does not end at its maximum speed and the engine type's
                        // last speed is at least the scaled limit speed, the maximum-speed point
                        // is appended again, followed by a clone moved to the engine type's last
                        // speed. The ternary picks the last point that is not both MaxSpeed and
                        // Csr100.
                        if (!(Math.Abs(finalList.Last().Speed - GetMaxSpeed(finalList)) <= 0) && this.engineType.Point.Last().Speed - csrPLimitMax.X >= 0)
                        {
                            finalList.Add(finalList.Last(item => Math.Abs(item.Speed - GetMaxSpeed(finalList)) <= 0));
                            var tempPoint = (RatingFieldPoint)finalList.Last(item => Math.Abs(item.PointType.HasFlag(RatingFieldPointType.MaxSpeed) && item.PointType.HasFlag(RatingFieldPointType.Csr100) ? 1 : 0) <= 0).Clone();
                            tempPoint.Speed = this.engineType.Point.Last().Speed;
                            finalList.Add(tempPoint);
                        }
                        else if ((Math.Abs(finalList.Last().Speed - this.engineType.Point.Last().Speed) <= 0 || csrPLimitMax.X <= 0) && this.engineType.Point.Last().Power != finalList.Last().Power)
                        {
                            var tempPoint = (RatingFieldPoint)finalList.Last().Clone();
                            tempPoint.Power = this.engineType.Point.Last().Power;
                            finalList.Add(tempPoint);
                        }

                        // Any point for which Equals(pLimitMax) holds is replaced by a new point
                        // at the scaled limit with the same type, which puts the top of the CSR
                        // line at the scaled power.
                        finalList = finalList.Select(item => item.Equals(pLimitMax) ? new RatingFieldPoint { Power = csrPLimitMax.Y, PointType = item.PointType, Speed = csrPLimitMax.X } : item).ToList();
                        // In the shared RatingField row, points that are both Csr100 and Constant
                        // are replaced by the list's first point, so later reads of the rating
                        // field see the new corner.
                        this.RatingField[rowPointsLast.RatingFieldId] = this.RatingField[rowPointsLast.RatingFieldId].Select(rfp => rfp.PointType.HasFlag(RatingFieldPointType.Csr100) && rfp.PointType.HasFlag(RatingFieldPointType.Constant) ? finalList.First() : rfp).ToList();

                        // Create standard graph polygon
                        var polyPoints = finalList.Select(item => new Point(item.Speed, item.Power));
                        lock (this.standardPowerCurvePolygonPoints)
                        {
                            // Select never returns a List, so the as cast gives null here and
                            // ToList builds the new polygon list.
                            this.standardPowerCurvePolygonPoints = polyPoints as List<Point> ?? polyPoints.ToList();
                        }

                        // The first invalid-area list that yields at least three limit points
                        // decides the polygon, and the rest are not tried.
                        break;
                    }
                }
            }

            lock (this.currentConfiguration.RatingPoint)
            {
                // RatingPointOrSmcr was saved at the start, so its values are written into
                // RatingPoint as a new object. lock needs a non-null object, so a rating point
                // must exist before this call.
                this.currentConfiguration.RatingPoint = new RatingFieldPoint
                {
                    Power = lastSelectedPoint.Power,
                    PointType = lastSelectedPoint.PointType,
                    Speed = lastSelectedPoint.Speed
                };
            }

            // Csr is measured against the polygon just built, and it may store one of the negative
            // codes.
            this.currentConfiguration.Csr = this.GetCsrValue();
        }

        /// <summary>Gets the tuning items</summary>
        /// <returns> The tuning items</returns>
        public List<SpecificationItem> GetTuningItems()
        {
            // These getters return the list instances themselves, not copies, so callers see the
            // same objects the controller holds at the time of the call.
            return this.liveTuningItems;
        }

        /// <summary>Gets the option items</summary>
        /// <returns> The option items</returns>
        public List<SpecificationItem> GetOptionItems()
        {
            return this.liveOptionItems;
        }

        /// <summary>Gets the cooling systems</summary>
        /// <returns> The cooling systems</returns>
        public List<CoolingSystem> GetCoolingSystems()
        {
            return this.liveCoolingSystemItems;
        }

        /// <summary>Gets the lubricating oil systems</summary>
        /// <returns> The lubricating oil systems</returns>
        public List<LubricatingOilField> GetLubricatingOilFields()
        {
            return this.liveLosItems;
        }

        #endregion // Functions
    }
}
