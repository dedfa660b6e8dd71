/*
 * Builds a fixed list of engine selection items from the repositories, then exposes a filtered and
 * optionally sorted view of that list through Engines. Each filter change updates one piece of
 * filter state and calls GetEngines. GetEngines reapplies every filter to the full list, re-sorts
 * by the last ordered property, raises EnginesFound or NoEnginesFound and returns the result.
 * ChangeSelectedItem pushes the chosen item's engine type, engine, cylinder and fuel type into the
 * shared InputSelection and raises its engine-changed event. The speed and power range methods
 * read all engines, whatever the filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects;
using GarneLio.GTD.BusinessLayer.InteractionLogic.Providers;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.DataAccessLayer;
using GarneLio.GTD.DataAccessLayer.Repositories;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// Interaction logic class for the selection controller
    /// </summary>
    public sealed class SelectionController : BaseController
    {
        #region Private Members
        /// <summary>
        /// Holds the current filtered, possibly sorted list. When no filter or sort applies after
        /// GetEngines, it is the same list object as _ALLENGINES.
        /// </summary>
        private List<SelectionItem> _Engines;
        private SelectionItem _CurrentSelectedEngine;
        private double _speedFilter;
        private double _powerFilter;
        /// <summary>
        /// Holds every selection item, built once in the constructor. Filters always start from it,
        /// so they never pile up across calls.
        /// </summary>
        private readonly List<SelectionItem> _ALLENGINES;
        /// <summary>
        /// Holds the fuel types the list is limited to, with no duplicates. An item passes if its
        /// fuel type is any of them, and an empty list applies no fuel filter.
        /// </summary>
        private readonly List<FuelType> _FuelTypes;
        /// <summary>
        /// When true, GetEngines keeps only RT_flex items; ClearCmcrFilter resets it to false.
        /// </summary>
        private bool _IsCmcr;
        /// <summary>
        /// Holds the property name from the last OrderAscending or OrderDescending call. Once it is
        /// set, GetEngines re-sorts each filtered list ascending by it.
        /// </summary>
        private string _PropertyName;
        private double _minEngineSpeed;
        private double _maxEngineSpeed;
        private double _minEnginePower;
        private double _maxEnginePower;
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the engine list: one item per engine type that has engines, numbered from 1.
        /// </summary>
        public SelectionController(InputSelection inputSelection, RepositoryPool dataRepositoryPool)
            : base(inputSelection, dataRepositoryPool)
        {
            // Loaded into a list once, so the per-type Where below does not enumerate GetAll again
            // for each engine type.
            var engines = RepositoryPool.GetDataRepository<EngineRepository>().GetAll().ToList();
            // Item order follows each engine type's OrderNum, and each item receives the engines
            // whose TypeId equals that type's Id.
            _ALLENGINES = (from engineType in RepositoryPool.GetDataRepository<EngineTypeRepository>().GetAll()
                           let typeEngines = engines.Where(e => e.TypeId == engineType.Id).ToList()
                           where typeEngines.Count > 0
                           orderby engineType.OrderNum
                           select new SelectionItem(engineType, typeEngines)).ToList();
            var turboChargers = RepositoryPool.GetDataRepository<TurboChargerRepository>();
            for (int i = 0; i < _ALLENGINES.Count; i++)
            {
                // Ids follow the OrderNum order, so the first item gets 1 and the third gets 3.
                _ALLENGINES[i].Id = i + 1;
                // Joins the distinct turbocharger families found across all of the item's cylinder
                // numbers. For example, families A, A and B give "A/B", and an item with no
                // turbochargers gets an empty string.
                _ALLENGINES[i].TCType = string.Join("/", _ALLENGINES[i].Cylinder.SelectMany(cylinder => turboChargers.GetTurboChargersForEngineTypeAndCylinder(_ALLENGINES[i].EngineType.Id, cylinder)).Select(tc => tc.Family).Distinct());
            }

            _FuelTypes = new List<FuelType>();
            // Starts unfiltered and unsorted; after construction, only GetEngines replaces the
            // list.
            Engines = _ALLENGINES;
        }
        #endregion

        #region Public Members
        /// <summary>
        /// Raised by GetEngines each time filtering leaves no items.
        /// </summary>
        public event EventHandler NoEnginesFound;
        /// <summary>
        /// Raised by GetEngines each time at least one item remains.
        /// </summary>
        public event EventHandler EnginesFound;

        /// <summary>
        /// Engines that match the customer selection criteria
        /// </summary>
        public List<SelectionItem> Engines
        {
            get { return _Engines; }
            private set { _Engines = value; }
        }

        /// <summary>
        /// The selected engine in the Engines list
        /// </summary>
        public SelectionItem CurrentSelectedEngine
        {
            get { return _CurrentSelectedEngine; }
            private set { _CurrentSelectedEngine = value; }
        }

        /// <summary>
        /// current speed filter
        /// </summary>
        public double SpeedFilter
        {
            get { return _speedFilter; }
            private set { _speedFilter = value; }
        }

        /// <summary>
        /// current power filter
        /// </summary>
        public double PowerFilter
        {
            get { return _powerFilter; }
            private set { _powerFilter = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Changes the selected item
        /// </summary>
        public bool ChangeSelectedItem(SelectionItem selectionItem)
        {
            // Choosing the item already selected (compared by Equals) returns false and leaves
            // InputSelection and its event alone. selectionItem must not be null, because its
            // members are read below.
            if (CurrentSelectedEngine == null || !CurrentSelectedEngine.Equals(selectionItem))
            {
                CurrentSelectedEngine = selectionItem;
                // The project takes the engine type with its first engine variant of the item's
                // rating (else its first) and first cylinder number; the configuration changes them later.
                InputSelection.EngineType = selectionItem.EngineType;
                InputSelection.Engine = selectionItem.Engines.FirstOrDefault(engine => engine.EngineMode == selectionItem.EngineMode) ?? selectionItem.Engines.FirstOrDefault();
                InputSelection.Cylinder = selectionItem.EngineType.Cylinders?.FirstOrDefault();
                InputSelection.FuelType = selectionItem.FuelType;
                // Raised only after all four InputSelection values are set, so handlers see a
                // matching engine, cylinder and fuel type.
                InputSelection.RaiseEngineChangedEvent();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Add a fuel type filter
        /// </summary>
        public List<SelectionItem> AddFuelTypeFilter(FuelType fuelType)
        {
            // Adding a type that is already present changes nothing, but the list is still
            // refiltered and a found event is raised again.
            if (!_FuelTypes.Contains(fuelType))
            {
                _FuelTypes.Add(fuelType);
            }
            return GetEngines();
        }

        /// <summary>
        /// Remvove a fuel type filter
        /// </summary>
        public List<SelectionItem> RemoveFuelTypeFilter(FuelType fuelType)
        {
            // Removing a type that is not in the list is ignored; removing the last one turns fuel
            // filtering off.
            if (_FuelTypes.Contains(fuelType))
            {
                _FuelTypes.Remove(fuelType);
            }
            return GetEngines();
        }

        /// <summary>
        /// Changes the speed filter
        /// </summary>
        public List<SelectionItem> ChangeSpeedFilter(double value)
        {
            // A value of zero or less turns the speed filter off; GetEngines shows which items it
            // limits.
            SpeedFilter = value;
            return GetEngines();
        }

        /// <summary>
        /// Changes the power filter
        /// </summary>
        public List<SelectionItem> ChangePowerFilter(double value)
        {
            // A value of zero or less turns the power filter off.
            PowerFilter = value;
            return GetEngines();
        }

        /// <summary>
        /// Clears the fuel type filter
        /// </summary>
        public List<SelectionItem> ClearFuelTypeFilter()
        {
            _FuelTypes.Clear();
            return GetEngines();
        }
        /// <summary>
        /// Clear the CMCR type filter
        /// </summary>
        public List<SelectionItem> ClearCmcrFilter()
        {
            _IsCmcr = false;
            return GetEngines();
        }

        /// <summary>
        /// Orders the engine list
        /// </summary>
        public List<SelectionItem> OrderDescending(string propertyName)
        {
            // Stored here too, so the next filter change re-sorts ascending by this property
            // rather than descending.
            _PropertyName = propertyName;
            List<SelectionItem> _ENGINES;
            switch (propertyName)
            {
                case "EngineType":
                    // Sorts ascending and then reverses into a new list; Engines itself keeps its
                    // order.
                    _ENGINES = Engines.OrderBy(i => i.EngineType.OrderNum).Reverse().ToList();
                    break;
                case "FuelType":
                    _ENGINES = Engines.OrderBy(i => i.FuelType).Reverse().ToList();
                    break;
                case "Bore":
                    _ENGINES = Engines.OrderBy(i => i.Bore).Reverse().ToList();
                    break;
                case "Stroke":
                    _ENGINES = Engines.OrderBy(i => i.Stroke).Reverse().ToList();
                    break;
                case "TCType":
                    _ENGINES = Engines.OrderBy(i => i.TCType).Reverse().ToList();
                    break;
                case "BMEP":
                    _ENGINES = Engines.OrderByDescending(i => i.BMEP).Reverse().ToList();
                    break;
                default:
                    // Any other name sorts by Name. A null name also sorts by Name here, but it
                    // leaves GetEngines unsorted afterwards, since _PropertyName is then null.
                    _ENGINES = Engines.OrderBy(i => i.Name).Reverse().ToList();
                    break;

            }
            return _ENGINES;
        }

        /// <summary>
        /// Orders the engine list
        /// </summary>
        public List<SelectionItem> OrderAscending(string propertyName)
        {
            // Remembered so that GetEngines reapplies this order after every filter change.
            _PropertyName = propertyName;
            List<SelectionItem> _ENGINES;
            switch (propertyName)
            {
                case "EngineType":
                    // OrderBy is stable, so items with equal keys keep their current relative
                    // order from Engines.
                    _ENGINES = Engines.OrderBy(i => i.EngineType.OrderNum).ToList();
                    break;
                case "FuelType":
                    _ENGINES = Engines.OrderBy(i => i.FuelType).ToList();
                    break;
                case "Bore":
                    _ENGINES = Engines.OrderBy(i => i.Bore).ToList();
                    break;
                case "Stroke":
                    _ENGINES = Engines.OrderBy(i => i.Stroke).ToList();
                    break;
                case "TCType":
                    _ENGINES = Engines.OrderBy(i => i.TCType).ToList();
                    break;
                case "BMEP":
                    _ENGINES = Engines.OrderByDescending(i => i.BMEP).ToList();
                    break;
                default:
                    _ENGINES = Engines.OrderBy(i => i.Name).ToList();
                    break;
            }
            return _ENGINES;
        }

        /// <summary>
        /// get the minimum engine speed
        /// </summary>
        public double GetMinimumEngineSpeed()
        {
            // Computed over all engines rather than the filtered list, so the range does not
            // shrink as filters apply. Min and Max throw if no engine type has engines.
            return _ALLENGINES.Min(i => i.MinSpeed);
        }

        /// <summary>
        /// get the maximum engine speed
        /// </summary>
        public double GetMaximumEngineSpeed()
        {
            return _ALLENGINES.Max(i => i.MaxSpeed);
        }

        public double GetMinimumEnginePower()
        {
            return _ALLENGINES.Min(i => i.MinPower);
        }

        public double GetMaximumEnginePower()
        {
            return _ALLENGINES.Max(i => i.MaxPower);
        }

        /// <summary>
        /// Select the first engine in the list if available
        /// </summary>
        public void SelectFirstEngine()
        {
            // Sets the selection without going through ChangeSelectedItem, so InputSelection is
            // not updated and no engine-changed event is raised.
            if (Engines.Count > 0)
            {
                CurrentSelectedEngine = Engines[0];
            }
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Dispose the class completely
        /// </summary>
        public void Dispose()
        {
            Configuration.ConfigChanged -= Configuration_ConfigChanged;
            _Engines = null;
            _Engines = null;
            CurrentSelectedEngine = null;
            base.Dispose();
        }
        #endregion

        #region Events
        private void OnNoEnginesFound(EventArgs e)
        {
            EventHandler handler = NoEnginesFound;
            handler?.Invoke(this, e);
        }

        private void OnEnginesFound(EventArgs e)
        {
            EventHandler handler = EnginesFound;
            handler?.Invoke(this, e);
        }

        #endregion

        #region Eventhandlers

        /// <summary>
        /// The program's configuration settings.
        /// </summary>
        private ConfigurationSettings Configuration => GtdSettings.Instance.ConfigurationSettings;

        /// <summary>
        /// Handles a change of the configuration settings; the engine list does not depend on them.
        /// </summary>
        private void Configuration_ConfigChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the completed event of the filter worker thread
        /// </summary>
        private void WorkerFilter_DoWork(object sender, RunWorkerCompletedEventArgs args)
        {
            // Raises EnginesFound and then selects the first item through ChangeSelectedItem,
            // which updates InputSelection only if that item differs from the current selection.
            if (Engines.Count > 0)
            {
                OnEnginesFound(EventArgs.Empty);
                SelectionItem selectedEngine = Engines[0];
                ChangeSelectedItem(selectedEngine);
            }
            else
            {
                OnNoEnginesFound(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Applies the current filters to all engines
        /// </summary>
        private List<SelectionItem> GetEngines()
        {
            // Each call restarts from the full list, so all active filters combine and no earlier
            // result narrows a later one.
            var result = _ALLENGINES;
            if (_FuelTypes.Count > 0)
            {
                result = (from item in result
                          let fuelType = item.FuelType
                          where _FuelTypes.Contains(fuelType)
                          select item).ToList();
            }

            if (_IsCmcr == true)
            {
                EngineType currentType = EngineType.RT_flex;
                result = (from item in result
                          let engineType = item.EngineType
                          where engineType == currentType
                          select item).ToList();
            }

            // Only RT_flex items are limited by speed. With a filter of 100, an RT_flex item with
            // MaxSpeed 120 is dropped and one with MaxSpeed 100 is kept, while items of any other
            // type pass whatever their speed.
            if (SpeedFilter > 0)
            {
                EngineType currentType = EngineType.RT_flex;
                result = (from item in result
                          where item.EngineType != currentType || item.MaxSpeed <= SpeedFilter
                          select item).ToList();
            }
            if (PowerFilter > 0)
            {
                // Applies to items of every type, keeping those whose MaxPower does not exceed the
                // filter.
                result = (from item in result
                          where item.MaxPower <= PowerFilter
                          select item).ToList();
            }
            Engines = result;

            // Reapplies the last chosen sort in ascending order, even when that sort was set by
            // OrderDescending.
            if (_PropertyName != null)
            {
                Engines = OrderAscending(_PropertyName);
            }
            // Exactly one of the two events fires per call, even when the result has not changed.
            if (Engines.Count == 0)
            {
                OnNoEnginesFound(EventArgs.Empty);
            }
            else
            {
                OnEnginesFound(EventArgs.Empty);
            }
            return Engines;
        }
        #endregion

        #region View
        /// <summary>
        /// Registers the view that shows the engine list of this controller.
        /// </summary>
        public void RegisterForDisplayChange(object view)
        {
            // Only stores the view object; this method does not call into it.
            View = view;
        }
        #endregion

    }
}
