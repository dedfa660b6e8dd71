using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    /// <summary>
    /// Groups engine variants of one engine type into one selectable entry. All values are fixed in
    /// the constructor.
    /// </summary>
    public class SelectionItem
    {
        private string _name;
        private string _nameShow;
        private int _orderNum;
        private List<int> _cylinder = new List<int>();
        private FuelType _fuelType;
        private List<EngineSpecification> _specification;
        private List<Point> _basicRatingFieldPoints;

        public readonly EngineType EngineType;

        /// <summary>
        /// The engine variants of the engine type.
        /// </summary>
        public List<Engine> Engines { get; private set; }

        public string Name
        {
            get => _name;
            private set => _name = value;
        }

        public string NameShow
        {
            get => _nameShow;
            private set => _nameShow = value;
        }

        public int OrderNum
        {
            get => _orderNum;
            private set => _orderNum = value;
        }

        public List<int> Cylinder
        {
            get => _cylinder;
            private set => _cylinder = value;
        }

        public FuelType FuelType
        {
            get => _fuelType;
            private set => _fuelType = value;
        }

        public List<EngineSpecification> Specification
        {
            get => _specification;
            private set => _specification = value;
        }

        public List<Point> BasicRatingFieldPoints
        {
            get => _basicRatingFieldPoints;
            private set => _basicRatingFieldPoints = value;
        }

        public double MinSpeed { get; private set; }

        public double MaxSpeed { get; private set; }

        public double MinPower { get; private set; }

        public double MaxPower { get; private set; }

        /// <summary>
        /// Mean effective pressure [bar] at the least speed and power of the rating field.
        /// </summary>
        public double MinBmep { get; private set; }

        /// <summary>
        /// 1-based position of the item in the engine list.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// engines holds the engine variants of engineType.
        /// </summary>
        public SelectionItem(EngineType engineType, List<Engine> engines)
        {
            EngineType = engineType;
            Engines = engines;
            Name = engineType.Name;
            NameShow = string.IsNullOrEmpty(engineType.NameShow) ? engineType.Name : engineType.NameShow;
            OrderNum = engineType.OrderNum;
            Cylinder = (engineType.Cylinders ?? new List<Cylinder>()).Select(item => item.Number).OrderBy(item => item).ToList();

            // The fuel follows the engine modes: a gas, methanol or ammonia mode makes a dual fuel
            // engine. One shared fuel type is kept as is; engines that differ give MissingType.
            var fuelTypes = engines.Select(engine => GetFuelType(engine)).Distinct().ToList();
            FuelType = fuelTypes.Count == 1 ? fuelTypes[0] : FuelType.MissingType;
            Specification = engines.Where(engine => engine.Specification != null).SelectMany(engine => engine.Specification).Distinct().ToList();

            // The ranges span the rating field of the engine type; without points they are 0.0.
            AddBasicRatingFieldPoints(engineType.RatingField ?? new List<RatingFieldPoint>());
            var item = BasicRatingFieldPoints.Select(m => m.X);
            var item2 = BasicRatingFieldPoints.Select(m => m.Y);
            MinSpeed = item.Any() ? item.Min() : 0.0;
            MaxSpeed = item.Any() ? item.Max() : 0.0;
            MinPower = item2.Any() ? item2.Min() : 0.0;
            MaxPower = item2.Any() ? item2.Max() : 0.0;
            // Two-stroke, per cylinder: P = pme * Vs * n / 60, with bore and stroke in m.
            var typeSpecification = engineType.TypeSpecification;
            MinBmep = MinSpeed > 0 && typeSpecification != null ? MinPower * 1000 * 60 / (System.Math.PI / 4 * typeSpecification.Bore * typeSpecification.Bore * typeSpecification.Stroke * MinSpeed) / 1e5 : 0.0;
        }

        private static FuelType GetFuelType(Engine engine)
        {
            var modes = (engine.ModeItems ?? new List<EngineModeItem>()).Select(modeItem => modeItem.Name).ToList();
            if (modes.Contains(EngineMode.Methanol))
                return FuelType.DualFuelM;
            if (modes.Contains(EngineMode.Ammonia))
                return FuelType.DualFuelA;
            return modes.Contains(EngineMode.Gas) ? FuelType.DualFuel1 : FuelType.Diesel;
        }

        private void AddBasicRatingFieldPoints(List<RatingFieldPoint> ratingFieldPoints)
        {
            if (BasicRatingFieldPoints == null)
                BasicRatingFieldPoints = new List<Point>();
            for(var i=0;i<ratingFieldPoints.Count;i+=1)
            {
                BasicRatingFieldPoints.Add(new Point(ratingFieldPoints[i].Speed, ratingFieldPoints[i].Power));
            }
        }
    }
}
