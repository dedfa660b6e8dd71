using System;
using System.Collections.Generic;
using System.ComponentModel;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.Common;
using GarneLio.GTD.Common.CustomEventArgs;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.Common.Interfaces.Persistence;
using GarneLio.GTD.Common.Persistence;
using GarneLio.GTD.Common.Utilities;
using GarneLio.GTD.DataAccessLayer;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// Holds the ambient conditions and part-load points for one input selection, with the allowed
    /// range for each condition value.
    /// </summary>
    public sealed class ConditionsController :
        BaseController
    {
        #region Fields

        private List<int> _pinnedConditionIds;

        /// <summary>
        /// Extreme bounds are kept apart from the public Min and Max properties, so both sets of
        /// values exist side by side.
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
        /// <summary>
        /// Load extremes are whole numbers, while LoadMin and LoadMax are doubles.
        /// </summary>
        private int _extremeMinLoad;
        private int _extremeMaxLoad;

        /// <summary>
        /// Separate copies of the winter, tropical and standard conditions, so they can be restored
        /// apart from the conditions in use.
        /// </summary>
        private AmbientCondition _winterCopy;
        private AmbientCondition _tropicalCopy;
        private AmbientCondition _standardCopy;
        private bool _isEnvironmentalReferencePointSeaMargin;
        private double _environmentalReferencePoint;
        private List<double> _modified;

        #endregion

        #region Properties

        /// <summary>
        /// The setter keeps the caller's list instance rather than a copy, so later edits to that
        /// list by the caller show up here.
        /// </summary>
        public List<int> PinnedConditionIds
        {
            get { return this._pinnedConditionIds; }
            set { this._pinnedConditionIds = value; }
        }


        /// <summary>
        /// Each Min and Max pair is read-only outside this class, so range checks in the view
        /// cannot shift the limits.
        /// </summary>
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

        public double LoadMax
        {
            get; private set;
        }

        public double LoadMin
        {
            get; private set;
        }
        #endregion

        #region Constructors

        public ConditionsController(
            InputSelection inputSelection,
            RepositoryPool dataRepositoryPool)
            : base(inputSelection, dataRepositoryPool)
        {
        }

        public bool TryInitConditionFromSettings(
            AmbientCondition ambientCondition)
        {
            return true;
        }

        public bool TryAddPinnedConditionFromSettings(AmbientCondition ambientCondition)
        {
            return true;
        }

        public List<AmbientCondition> GetConditions()
        {
            return default(List<AmbientCondition>);
        }

        public AmbientCondition AddConditionType(
            ConditionType conditionType)
        {
            return default(AmbientCondition);
        }

        public AmbientCondition GetConditionType(ConditionType conditionType)
        {
            return default(AmbientCondition);
        }

        public bool ChangeCondition(AmbientCondition ambientCondition)
        {
            return true;
        }

        public void RemoveCondition(
            AmbientCondition ambientCondition)
        {
        }


        public AmbientCondition GetWinterCondition()
        {
            return default(AmbientCondition);
        }

        public AmbientCondition GetTropicalCondition()
        {
            return default(AmbientCondition);
        }

        #endregion

        #region Methods

        public List<double> GetPartloads()
        {
            return default(List<double>);
        }

        public IEnumerable<double> GetStandardPartLoads()
        {
            return default(IEnumerable<double>);
        }

        public double GetCsr()
        {
            return default(double);
        }

        public List<double> ResetPartloads()
        {
            return default(List<double>);
        }

        public bool AddNewPartload(
            double value)
        {
            return true;
        }

        public void ChangePartloads(
            List<double> partloads)
        {
        }

        public void ChangeStandardPartloads(
            List<double> partloads)
        {
        }

        public IInputSelection GetInputSelection()
        {
            return default(IInputSelection);
        }

        /// <summary>
        /// This public Dispose hides the protected one in BaseController instead of overriding it.
        /// </summary>
        public void Dispose()
        {
        }

        private void OnWorkerCompleted(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
        }

        private void OnInputSelectionChanged(
            object sender,
            EventArgs e)
        {
        }

        private void OnEngineSelectionChanged(
            object sender,
            EventArgs e)
        {
        }

        private void OnRepositoryChanged(
            object sender,
            EventArgs e)
        {
        }

        private void UpdateExtremeValues()
        {
        }

        private void UpdateLimits()
        {
        }

        private void UpdatePartloads()
        {
        }

        private AmbientCondition CreateStandardCondition()
        {
            return default(AmbientCondition);
        }

        private AmbientCondition CreateWinterCondition()
        {
            return default(AmbientCondition);
        }

        private AmbientCondition CreateTropicalCondition()
        {
            return default(AmbientCondition);
        }

        private AmbientCondition CreateDefaultCondition()
        {
            return default(AmbientCondition);
        }

        private void StoreConditionCopies()
        {
        }

        private void RestoreConditionCopies()
        {
        }

        /// <summary>
        /// The isPinned flag lets user-pinned conditions be checked apart from the built-in ones.
        /// </summary>
        private bool ValidateCondition(
            AmbientCondition condition,
            bool isPinned)
        {
            return true;
        }

        /// <summary>
        /// Static, so it never reads or changes this controller's state; keepId decides whether the
        /// copy keeps the source identity.
        /// </summary>
        private static AmbientCondition CopyCondition(
            AmbientCondition condition,
            bool keepId)
        {
            return default(AmbientCondition);
        }

        private static AmbientCondition CloneCondition(
            AmbientCondition condition)
        {
            return default(AmbientCondition);
        }

        #endregion

        #region Events

        public event EventHandler ConditionsChanged;

        private void OnConditionsChanged(EventArgs a)
        {
        }


        public event EventHandler<ConditionChangedEventArgs> ConditionChanged;

        private void OnConditionChanged(ConditionChangedEventArgs a)
        {
        }

        /// <summary>
        /// CsrRemoved and CsrAdded carry the part-load that changed, so listeners can update one
        /// point instead of reloading the whole list.
        /// </summary>
        public event EventHandler<PartloadChangedEventArgs> CsrRemoved;

        private void OnCsrRemoved(PartloadChangedEventArgs a)
        {
        }

        public event EventHandler<PartloadChangedEventArgs> CsrAdded;

        private void OnCsrAdded(PartloadChangedEventArgs a)
        {
        }

        public event EventHandler EngineChanged;

        private void OnEngineChanged(EventArgs a)
        {
        }

        #endregion
    }
}
