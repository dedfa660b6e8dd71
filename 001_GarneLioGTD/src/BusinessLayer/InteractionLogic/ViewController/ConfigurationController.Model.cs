using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.Common.Units;
using GarneLio.GTD.DataAccessLayer;
using GarneLio.GTD.DataAccessLayer.Repositories;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>The configuration model of the ConfigurationController: its start from the engine data and the rating field geometry</summary>
    public sealed partial class ConfigurationController
    {
        #region Fields

        /// <summary>Set while a change runs that others must not flag (shown in the debug output)</summary>
        private bool inProcessPreventFlagging;

        /// <summary>The engine variants of the engine type</summary>
        private List<GarneLio.GTD.Common.DataObjects.Engine> engines;

        #endregion // Fields

        #region Constructors

        /// <summary>Builds the configuration of the selected engine, an opened project's from its input selection; without one, ResetToDefaultConfiguration builds it later</summary>
        public ConfigurationController(InputSelection inputSelection, RepositoryPool dataRepositoryPool)
            : base(inputSelection, dataRepositoryPool)
        {
            if (this.InputSelection.EngineType != null)
            {
                this.ResetToDefaultConfiguration(this.InputSelection.Power != null);
            }

            this.InputSelection.Changed += this.OnInputSelectionChanged;
        }

        #endregion // Constructors

        #region Properties

        /// <summary>Gets the lubricating oil fields of the engine type</summary>
        private List<LubricatingOilField> LosItems => this.liveLosItems;

        /// <summary>Gets the scavenge air coolers offered for the cylinder number</summary>
        private List<ScavengeAirCooler> ScavengeAirCoolerItems => this.turboChargerItems.SelectMany(item => item.AvailableScavengeOptions).Select(item => (ScavengeAirCooler)item.Configuration.Item).GroupBy(item => item.Id).Select(group => group.First()).ToList();

        /// <summary>Gets the rating point of each engine mode</summary>
        private List<VarylogicItem> VarylogicItems => (this.currentConfiguration.Engine.Data.ModeItems ?? new List<EngineModeItem>()).Select(item => new VarylogicItem { EngineMode = item.Name, RatingPoint = this.currentConfiguration.RatingPointOrSmcr }).ToList();

        /// <summary>Gets the rating field rows, by RatingFieldId</summary>
        private List<List<RatingFieldPoint>> RatingField { get; set; }

        #endregion // Properties

        #region Functions

        /// <summary>Builds the configuration of the selected engine type anew: tunings and options of its engines, a configuration for every cylinder number, cooling and lubricating oil systems; with fromInputSelection, the rating point, CSR, turbocharger, cooler and systems the input selection holds</summary>
        public void ResetToDefaultConfiguration(bool fromInputSelection = false)
        {
            this.engineType = new EngineTypeItem(this.InputSelection.EngineType);
            this.turboChargerRepository = this.RepositoryPool.GetDataRepository<TurboChargerRepository>();
            this.scavengeAirCoolerRepository = this.RepositoryPool.GetDataRepository<ScavengeAirCoolerRepository>();
            this.engineTypeRepository = this.RepositoryPool.GetDataRepository<EngineTypeRepository>();
            this.engines = this.RepositoryPool.GetDataRepository<EngineRepository>().GetAll().Where(item => item.TypeId == this.engineType.Key).ToList();
            var specifications = this.engines.SelectMany(item => item.Specification ?? new List<EngineSpecification>()).Distinct().ToList();
            var tunings = specifications.Where(item => ConfigurationExtensions.Tunings.Contains(item)).ToList();
            var options = specifications.Except(tunings).ToList();
            var engine = this.InputSelection.Engine ?? this.engines.First();
            var cylinderNumbers = this.engineType.AllowedCylinders.Select(item => item.Number).ToList();
            this.liveTuningItems = tunings.Select(item => new SpecificationItem { Specification = item, Enabled = true, Changeable = true, Selected = engine.Specification.Contains(item), AvailableCylinder = cylinderNumbers }).ToList();
            this.liveOptionItems = options.Select(item => new SpecificationItem { Specification = item, Enabled = true, Changeable = true, Selected = engine.Specification.Contains(item), AvailableCylinder = cylinderNumbers }).ToList();
            this.liveCoolingSystemItems = this.InputSelection.EngineType.CoolingSystems ?? new List<CoolingSystem>();
            this.liveLosItems = this.InputSelection.EngineType.LubricatingOilFields ?? new List<LubricatingOilField>();
            this.RatingField = new List<List<RatingFieldPoint>> { this.engineType.Point.Select(this.ToRatingFieldPoint).ToList() };

            // Both lists are read with the cylinder number as index, so they hold an entry at
            // every index up to the highest cylinder number. The option configurations hold every tuning of the
            // type, as ChangeTuning and ChangeOptions look them up by any of them.
            var maxCylinder = cylinderNumbers.DefaultIfEmpty(0).Max();
            this.tuningConfigurations = Enumerable.Range(0, maxCylinder + 1).Select(number => this.CreateConfiguration(number, engine.Specification.Intersect(tunings))).ToList();
            this.optionConfigurations = Enumerable.Range(0, maxCylinder + 1).Select(number => this.CreateConfiguration(number, tunings)).ToList();
            this.configurationCache = new Dictionary<string, List<ConfigurationItem>>();
            var cylinderNumber = cylinderNumbers.Contains(this.InputSelection.Cylinder?.Number ?? 0) ? this.InputSelection.Cylinder.Number : cylinderNumbers.First();
            this.currentConfiguration = this.tuningConfigurations[cylinderNumber];
            this.turboChargerItems = this.CreateTurboChargerItems(cylinderNumber);
            if (fromInputSelection)
            {
                this.TakeInputSelection();
            }

            this.ReinitializeCurrentConfiguration();
        }

        /// <summary>Takes the rating point, CSR, turbocharger, cooler and systems of the input selection (an opened project) into the current configuration; those the engine data no longer offers stay the default ones</summary>
        private void TakeInputSelection()
        {
            var configuration = this.currentConfiguration;
            // Rounded, as the point was before its conversion to SI units and back (123 rpm reads 123.00000000000001).
            configuration.RatingPoint = new RatingFieldPoint { Speed = Math.Round(this.InputSelection.Speed.ValueInUnit, 6), Power = Math.Round(this.InputSelection.Power.ValueInUnit / configuration.Cylinders.First().Key, 6) };
            configuration.Csr = this.InputSelection.CsrValue / 100;
            var turboChargerItem = this.turboChargerItems.FirstOrDefault(item => item.Id == this.InputSelection.TurboCharger?.Id);
            configuration[ConfigurationOption.TurboCharger] = turboChargerItem?.Configuration;
            configuration[ConfigurationOption.ScavengeAirCooler] = turboChargerItem?.AvailableScavengeOptions.FirstOrDefault(item => item.Id == this.InputSelection.ScavengeAirCooler?.Id)?.Configuration;
            var coolingSystem = this.liveCoolingSystemItems.FirstOrDefault(item => item.Id == this.InputSelection.CoolingSystem?.Id);
            configuration[ConfigurationOption.CoolingSystem] = coolingSystem != null ? new OptionConfiguration(coolingSystem.Id, coolingSystem) : configuration[ConfigurationOption.CoolingSystem];
            var lubricatingOilSystem = this.liveLosItems.FirstOrDefault(item => item.LubricatingOilSystem.Id == this.InputSelection.LubricatingOilSystem?.Id)?.LubricatingOilSystem;
            configuration[ConfigurationOption.LubricatingOilSystem] = lubricatingOilSystem != null ? new OptionConfiguration(lubricatingOilSystem.Id, lubricatingOilSystem) : configuration[ConfigurationOption.LubricatingOilSystem];
        }

        /// <summary>Builds the configuration anew when another engine type was selected</summary>
        private void OnInputSelectionChanged(object sender, EventArgs e)
        {
            if (this.InputSelection.EngineType != null && this.InputSelection.EngineType != this.engineType?.EngineType)
            {
                this.ResetToDefaultConfiguration();
            }
        }

        /// <summary>Raises the rating point and rating field events again for the current configuration</summary>
        public void ShowValuesForCurrentCondition()
        {
            this.ChangeRatingPoint(this.currentConfiguration.RatingPoint.Speed, this.currentConfiguration.RatingPoint.Power, false);
        }

        /// <summary>A configuration of the engine type with the given cylinder number and tunings, the engine's options and the first cooling and lubricating oil system</summary>
        private ConfigurationItem CreateConfiguration(int cylinderNumber, IEnumerable<EngineSpecification> tunings)
        {
            var engine = this.InputSelection.Engine ?? this.engines.First();
            var configuration = new ConfigurationItem(new EngineConfiguration(engine, tunings, engine.Specification.Except(ConfigurationExtensions.Tunings), this.engineType.Point), this.engineType.EngineType.Name)
            {
                Options = engine.Specification.Except(ConfigurationExtensions.Tunings).ToList(),
                CylinderNumbers = this.engineType.AllowedCylinders.Select(item => item.Number).ToList(),
                Csr = 1,
                Smcr = null
            };
            configuration.Cylinders.Add(cylinderNumber, new CylinderConfiguration { CylinderNumber = cylinderNumber, EngineType = this.engineType });
            var coolingSystem = this.liveCoolingSystemItems.FirstOrDefault();
            if (coolingSystem != null)
            {
                configuration[ConfigurationOption.CoolingSystem] = new OptionConfiguration(coolingSystem.Id, coolingSystem);
            }

            var lubricatingOilSystem = this.liveLosItems.FirstOrDefault()?.LubricatingOilSystem;
            if (lubricatingOilSystem != null)
            {
                configuration[ConfigurationOption.LubricatingOilSystem] = new OptionConfiguration(lubricatingOilSystem.Id, lubricatingOilSystem);
            }

            return configuration;
        }

        /// <summary>The turbochargers offered for the engine type and cylinder number, each with its field of the cylinder and the scavenge air coolers offered</summary>
        private List<TurboChargerItem> CreateTurboChargerItems(int cylinderNumber)
        {
            var coolers = this.scavengeAirCoolerRepository.GetScavengingCoolersForEngineTypeAndCylinder(this.engineType.Key, cylinderNumber).ToList();
            var engine = this.InputSelection.Engine ?? this.engines.First();
            var fields = this.RepositoryPool.GetDataRepository<TurboChargerFieldRepository>().GetTurboChargerFields(engine.Name, engine.Specification, cylinderNumber);
            return this.turboChargerRepository.GetTurboChargersForEngineTypeAndCylinder(this.engineType.Key, cylinderNumber).Select(item => new TurboChargerItem
            {
                TurboCharger = item,
                TurboChargerField = fields.FirstOrDefault(field => field.TurboChargerId == item.Id),
                ScavengeAirCooler = coolers.FirstOrDefault(),
                NumberOfTc = 1,
                NumberOfSac = 1,
                Available = true,
                AvailableScavengeOptions = coolers.Select(cooler => new ScavengeOptionItem { Id = cooler.Id, Configuration = new OptionConfiguration(cooler.Id, cooler) }).ToList()
            }).ToList();
        }

        /// <summary>Writes the current configuration into the project's input selection: cylinder, engine variant, waste heat recovery turbines, rating point, CSR, turbocharger, cooler and systems; raises its Changed</summary>
        private void UpdateInputSelection()
        {
            var cylinderNumber = this.currentConfiguration.Cylinders.First().Key;
            this.InputSelection.Cylinder = this.engineType.AllowedCylinders.FirstOrDefault(item => item.Number == cylinderNumber) ?? this.InputSelection.Cylinder;
            var tuning = this.currentConfiguration.Engine.Tunings.FirstOrDefault();
            this.InputSelection.Engine = this.engines.FirstOrDefault(item => item.Specification.Contains(tuning)) ?? this.InputSelection.Engine;
            // The cylinder holds the waste heat recovery systems the data offers for its engine and cylinder number; the
            // project takes the turbines of the first (its check boxes and entries stay the user's).
            var cylinder = this.currentConfiguration.Cylinders.First().Value;
            cylinder.WhrSystems = this.GetWhrSystems(this.InputSelection.Engine, cylinderNumber);
            if (this.InputSelection.WasteHeatRecoveryInfo != null)
            {
                this.InputSelection.WasteHeatRecoveryInfo.PowerTurbine = cylinder.WhrSystems.FirstOrDefault()?.PowerTurbine;
                this.InputSelection.WasteHeatRecoveryInfo.SteamTurbine = cylinder.WhrSystems.FirstOrDefault()?.SteamTurbine;
            }

            var ratingPoint = this.currentConfiguration.RatingPointOrSmcr;
            if (ratingPoint != null)
            {
                // The rating field gives the power of one cylinder [kW]; the engine's is that times
                // the cylinder number.
                this.InputSelection.Power = new ValueWithUnit(Converter.ConvertToSi(UnitsOfMeasure.Kilowatt, ratingPoint.Power * cylinderNumber), UnitsOfMeasure.Kilowatt);
                this.InputSelection.Speed = new ValueWithUnit(Converter.ConvertToSi(UnitsOfMeasure.Rpm, ratingPoint.Speed), UnitsOfMeasure.Rpm);
            }

            this.InputSelection.CsrValue = this.currentConfiguration.Csr * 100;
            var turboChargerItem = this.turboChargerItems?.FirstOrDefault(item => item.Id == this.currentConfiguration[ConfigurationOption.TurboCharger]?.Id);
            if (turboChargerItem != null)
            {
                this.InputSelection.TurboCharger = turboChargerItem.TurboCharger;
                this.InputSelection.TurbochargerNumber = turboChargerItem.NumberOfTc;
                this.InputSelection.ScavengeAirCoolerNumber = turboChargerItem.NumberOfSac;
            }

            this.InputSelection.ScavengeAirCooler = this.currentConfiguration[ConfigurationOption.ScavengeAirCooler]?.Item as ScavengeAirCooler ?? this.InputSelection.ScavengeAirCooler;
            this.InputSelection.CoolingSystem = this.currentConfiguration[ConfigurationOption.CoolingSystem]?.Item as CoolingSystem ?? this.InputSelection.CoolingSystem;
            this.InputSelection.LubricatingOilSystem = this.currentConfiguration[ConfigurationOption.LubricatingOilSystem]?.Item as LubricatingOilSystem ?? this.InputSelection.LubricatingOilSystem;
            // The same input change a condition change raises, so the results are computed anew.
            this.InputSelection.RaiseEngineChangedEvent();
        }

        /// <summary>The available waste heat recovery systems of the engine data for the engine and cylinder number, each with its power and steam turbine and its HP service steam</summary>
        private List<WasteHeatRecoveryInfo> GetWhrSystems(GarneLio.GTD.Common.DataObjects.Engine engine, int cylinderNumber)
        {
            var engineCylinder = this.RepositoryPool.GetDataRepository<EngineCylinderRepository>().GetAll().FirstOrDefault(item => item.EngineId == engine.Id && item.Cylinder == cylinderNumber);
            return (engineCylinder?.WasteHeatRecoverySystems ?? Enumerable.Empty<GarneLio.GTD.DataAccessLayer.DataObjects.WasteHeatRecoverySystem>()).Where(item => item.Available).Select(item => new WasteHeatRecoveryInfo
            {
                PowerTurbine = this.RepositoryPool.GetDataRepository<PowerTurbineRepository>().GetPowerTurbine(item.PowerTurbineId),
                SteamTurbine = this.RepositoryPool.GetDataRepository<SteamTurbineRepository>().GetSteamTurbine(item.SteamTurbineId),
                HpServiceSteam = item.HpserStream
            }).ToList();
        }

        /// <summary>The rating field of a configuration: the engine's points as the power curve of the CSR 1 line (the views draw it)</summary>
        public List<IRatingFieldPoint> GetRatingField(ConfigurationItem configuration)
        {
            return configuration.Engine.Point.Select(this.ToRatingFieldPoint).Select(item =>
            {
                item.PointType |= RatingFieldPointType.PowerCurve;
                item.Csr = 1;
                return (IRatingFieldPoint)item;
            }).ToList();
        }

        /// <summary>A copy of a rating field point</summary>
        private RatingFieldPoint ToRatingFieldPoint(RatingFieldPoint point)
        {
            return (RatingFieldPoint)point.Clone();
        }

        /// <summary>True when any point marks a speed or power restricted area</summary>
        private bool ContainsRestrictedArea(List<IRatingFieldPoint> points)
        {
            return points.Any(item => item.PointType.HasFlag(RatingFieldPointType.SpeedRestrictedArea) || item.PointType.HasFlag(RatingFieldPointType.PowerRestrictedArea));
        }

        /// <summary>The closed polygon through the points, by speed and power, with a point at every whole speed along each edge</summary>
        private static List<Point> CreatePolygonPoints(IEnumerable<IRatingFieldPoint> points)
        {
            var corners = SortAroundCentre(points.Select(item => new Point(item.Speed, item.Power)).Distinct().ToList());
            var polygon = new List<Point>();
            for (int i = 0; i < corners.Count; i++)
            {
                var from = corners[i];
                var to = corners[(i + 1) % corners.Count];
                polygon.Add(from);
                var step = Math.Sign(to.X - from.X);
                for (var speed = Math.Floor(from.X) + (step > 0 ? 1 : 0); step != 0 && (step > 0 ? speed < to.X : speed > to.X); speed += step)
                {
                    if (speed != from.X)
                    {
                        polygon.Add(new Point(speed, from.Y + ((to.Y - from.Y) * (speed - from.X) / (to.X - from.X))));
                    }
                }
            }

            return polygon;
        }

        /// <summary>The corners in order around their centre, so that consecutive corners are the edges of the polygon</summary>
        private static List<Point> SortAroundCentre(List<Point> corners)
        {
            var centre = new Point(corners.Average(item => item.X), corners.Average(item => item.Y));
            var scale = Math.Max(1, corners.Max(item => item.Y) - corners.Min(item => item.Y)) / Math.Max(1, corners.Max(item => item.X) - corners.Min(item => item.X));
            return corners.OrderBy(item => Math.Atan2(item.Y - centre.Y, (item.X - centre.X) * scale)).ToList();
        }

        /// <summary>The polygon point nearest to the point</summary>
        private Point GetNearestPolygonPoint(Point point, List<Point> polygonPoints)
        {
            return polygonPoints.OrderBy(item => (item - point).LengthSquared).First();
        }

        /// <summary>The point of the power curve (the polygon's highest edge) at the speed of p</summary>
        private static Point GetPowerCurveIntersection(Point upper, Point lower, Point p, List<Point> polygonPoints)
        {
            return new Point(p.X, polygonPoints.Where(item => Math.Abs(item.X - p.X) <= 0).Select(item => item.Y).DefaultIfEmpty(upper.Y).Max());
        }

        /// <summary>The CSR of an engine with a constant CSR: the power curve less the limit [%], where the curve exists at the speed</summary>
        private double GetConstantCsrValue(double speed, double limit, List<Point> polygonPoints)
        {
            return polygonPoints.Any(item => Math.Abs(item.X - speed) <= 0) ? 1 - (limit / 100) : -2;
        }

        /// <summary>The CSR line from its start up to its power limit, as power curve points</summary>
        private static List<RatingFieldPoint> GetCsrLinePoints(Point csrStart, Point limitMax, Point csrLimitMax, List<RatingFieldPoint> ratingFieldPoints)
        {
            var csr = limitMax.Y > 0 ? csrLimitMax.Y / limitMax.Y : 1;
            return new[] { csrStart, csrLimitMax }.Select(item => new RatingFieldPoint { Speed = item.X, Power = item.Y, Csr = csr, PointType = RatingFieldPointType.PowerCurve | RatingFieldPointType.Constant }).ToList();
        }

        /// <summary>The highest speed of the points</summary>
        private static double GetMaxSpeed(List<RatingFieldPoint> points)
        {
            return points.Max(item => item.Speed);
        }

        #endregion // Functions
    }
}
