using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic
{
    /// <summary>
    /// A computed reading of the engine standing in for a measurement: one figure of a load point
    /// of the results, under the figure's name.
    /// </summary>
    public class VirtualSensor
    {
        public string Name { get; set; }

        /// <summary>The part load [%] of the reading.</summary>
        public double Load { get; set; }

        public double Value { get; set; }

        public string Unit { get; set; }

        /// <summary>
        /// The readings of every figure at every load point of the first condition of the first
        /// of the given mode results.
        /// </summary>
        public static List<VirtualSensor> Read(IEnumerable<ModeResult> modeResults)
        {
            var figures = typeof(LoadResult).GetProperties().Where(property => typeof(ValueWithUnit).IsAssignableFrom(property.PropertyType)).ToList();
            return modeResults.Take(1).SelectMany(modeResult => modeResult.ConditionResults.Take(1)).SelectMany(conditionResult => conditionResult.LoadResults)
                .SelectMany(loadResult => figures.Select(figure => new { loadResult.Load, figure.Name, Value = (ValueWithUnit)figure.GetValue(loadResult) }))
                .Where(reading => reading.Value != null)
                .Select(reading => new VirtualSensor { Name = reading.Name, Load = reading.Load, Value = reading.Value.ValueInUnit, Unit = reading.Value.Unit.ToString() })
                .ToList();
        }
    }
}
