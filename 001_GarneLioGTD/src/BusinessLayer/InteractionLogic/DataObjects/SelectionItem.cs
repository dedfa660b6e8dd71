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

        public EngineType EngineType { get; }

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
        /// Bore [m] of the engine type.
        /// </summary>
        public double Bore => EngineType.TypeSpecification.Bore;

        /// <summary>
        /// Stroke [m] of the engine type.
        /// </summary>
        public double Stroke => EngineType.TypeSpecification.Stroke;

        /// <summary>
        /// The turbocharger families offered for the engine type, e.g. "TX/RB"; set by the controller.
        /// </summary>
        public string TCType { get; set; }

        /// <summary>
        /// Mean effective pressure [bar] at the least speed and power of the rating field; two-stroke,
        /// per cylinder: P = pme * Vs * n / 60, with bore and stroke in m.
        /// </summary>
        public double BMEP => MinSpeed > 0 && EngineType.TypeSpecification != null ? MinPower * 1000 * 60 / (System.Math.PI / 4 * EngineType.TypeSpecification.Bore * EngineType.TypeSpecification.Bore * EngineType.TypeSpecification.Stroke * MinSpeed) / 1e5 : 0.0;

        /// <summary>
        /// 1-based position of the item in the engine list.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Id of the engine type in the engine data.
        /// </summary>
        public int DataId => EngineType.Id;

        /// <summary>
        /// The rating the item is chosen with; its engine variant of that rating is taken when it has one.
        /// </summary>
        public EngineMode EngineMode { get; set; } = EngineMode.Basic;

        /// <summary>
        /// engines must hold at least one engine; an empty list throws at engines[0].
        /// </summary>
        public SelectionItem(EngineType engineType, List<Engine> engines)
        {
            // Only optimized parameters count; a cylinder number that several engines or modes
            // share is listed once in Cylinder.
            var cylinders = from matrix in engines
                            from modeItem in matrix.ModeItems
                            from cylinder in modeItem.OptimizedParameters
                            where cylinder.Optimized == true
                            select cylinder;
            var fuelType = from engine in engines
                           select engine.FuelType;
            // A specification is kept when IsLetterExistInString matches it against the engine's
            // fuel type, or when its SpecificationItems entry is above zero.
            var specifications = from enigine in engines
                                 from modeItem in enigine.SpecificationItems
                                 let specification = modeItem.Key
                                 where enigine.IsLetterExistInString(modeItem.Key.ToString(),enigine.FuelType.ToString()) ||
                                       enigine.SpecificationItems[specification] > 0
                                 select modeItem.Key;

            Cylinder = cylinders.Select(item => item.Cylinders).Distinct().OrderBy(item => item).ToList();
            if (engines.Count <= 1)
                NameShow = engines[0].Name;
            else
            {
                // First name plus the last character of the last name, e.g. "A1", "A2", "A3" give
                // "A1-3".
                NameShow = $"{engines[0].Name}-{engines[engines.Count - 1].Name.Substring(engines[engines.Count - 1].Name.Length - 1)}";
            }

            // One shared fuel type is kept as is; any difference between engines makes the entry
            // Mixed.
            FuelType = fuelType.Distinct().Count() == 1 ? fuelType.ElementAt(0) : FuelType.Mixed;
            Specification = specifications.Distinct().ToList();
            EngineType = engineType;
            Engines = engines;
            Name = engineType.Name;

            // Gas-mode points are left out when the mode's rating point is high-pressure gas. If
            // no rating point is found, the point is kept.
            var item1 = engines.SelectMany(engine => engine.RatingFieldPoints.Where(m =>
            {
                if (engine.GetRatingPointByModeItem(engine.GetModeItemBySpecification(m.EngineMode))?.FuelType == FuelType.HighPressureGas &&
                    m.EngineMode.ToString().Contains($"{FuelType.Gas}"))
                    return false;
                else
                    return true;
            }));
            var item = item1.Select(m => m.Speed);
            var item2 = item1.Select(m => m.Power);
            // With no points left, all four ranges fall back to 0.0 instead of Min and Max
            // throwing.
            MinSpeed = item.Any() ? item.Min() : 0.0;
            MaxSpeed = item.Any() ? item.Max() : 0.0;
            MinPower = item2.Any() ? item2.Min() : 0.0;
            MaxPower = item2.Any() ? item2.Max() : 0.0;
            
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
