using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    /// <summary>
    /// The engine of a configuration: the engine data with the chosen tunings and options.
    /// </summary>
    public class EngineConfiguration
    {
        public EngineConfiguration(Engine engine, IEnumerable<EngineSpecification> tunings, IEnumerable<EngineSpecification> options, List<RatingFieldPoint> point)
        {
            Data = engine;
            Tunings = tunings.ToList();
            Options = options.ToList();
            Point = point;
        }

        public Engine Data { get; private set; }

        public EngineModel Model { get; set; }

        public List<EngineSpecification> Tunings { get; private set; }

        public List<EngineSpecification> Options { get; private set; }

        /// <summary>
        /// The rating field points of the engine.
        /// </summary>
        public List<RatingFieldPoint> Point { get; private set; }

        public void SetOption(IEnumerable<EngineSpecification> options)
        {
            Options = options.ToList();
        }

        /// <summary>
        /// Selects an option that is not selected and deselects one that is.
        /// </summary>
        public void ToggleOption(EngineSpecification option)
        {
            if (!Options.Remove(option))
            {
                Options.Add(option);
            }
        }

        /// <summary>
        /// Toggles the option and keeps only the given tuning.
        /// </summary>
        public void ToggleOption(EngineSpecification option, EngineSpecification tuning)
        {
            ToggleOption(option);
            Tunings.RemoveAll(item => item != tuning);
        }

        public void RemoveTuning(EngineSpecification tuning)
        {
            Tunings.Remove(tuning);
        }
    }
}
