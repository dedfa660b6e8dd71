using System.Collections.Generic;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    public class ConfigurationItem
    {
        #region Public
        public string EngineName { get; private set; }
        public EngineConfiguration Engine { get; private set; }
        public EngineSpecification Tuning { get; private set; }
        public List<EngineSpecification> Options { get; set; }
        public List<IRestrictedArea> RestrictedAreas { get; set; }
        public List<CylinderConfiguration> CylinderConfigurations { get; set; }
        public List<int> CylinderNumbers { get; set; }

        /// <summary>The constant speed rating of the rating point (1 = on the power curve).</summary>
        public double Csr { get; set; }

        /// <summary>The cylinder number of the configuration with its data.</summary>
        public Dictionary<int, CylinderConfiguration> Cylinders { get; set; } = new Dictionary<int, CylinderConfiguration>();

        /// <summary>The rating point chosen; null until one is chosen.</summary>
        public RatingFieldPoint RatingPoint { get; set; }

        /// <summary>The specified maximum continuous rating, when one is fixed.</summary>
        public RatingFieldPoint Smcr { get; set; }

        public RatingFieldPoint RatingPointOrSmcr => RatingPoint ?? Smcr;

        /// <summary>The choice made for one part of the configuration, null until made.</summary>
        public OptionConfiguration this[ConfigurationOption option]
        {
            get { return _options.TryGetValue(option, out var configuration) ? configuration : null; }
            set { _options[option] = value; }
        }

        private readonly Dictionary<ConfigurationOption, OptionConfiguration> _options = new Dictionary<ConfigurationOption, OptionConfiguration>();
        #endregion
        #region Constructor
        /// <summary>
        /// Engine and EngineName are fixed here. Tuning is never assigned in this class, and the
        /// list properties stay null until callers set them.
        /// </summary>
        public ConfigurationItem(EngineConfiguration engine, string engineName)
        {
            Engine = engine;
            EngineName = engineName;
        }

        #endregion

    }
}
