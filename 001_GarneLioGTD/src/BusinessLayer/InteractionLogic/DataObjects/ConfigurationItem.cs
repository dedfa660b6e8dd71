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
        public Engine Engine { get; private set; }
        public EngineSpecification Tuning { get; private set; }
        public List<EngineSpecification> Options { get; set; }
        public List<IRestrictedArea> RestrictedAreas { get; set; }
        public List<CylinderConfiguration> CylinderConfigurations { get; set; }
        public List<int> CylinderNumbers { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Engine and EngineName are fixed here. Tuning is never assigned in this class, and the
        /// list properties stay null until callers set them.
        /// </summary>
        public ConfigurationItem(Engine engine, string engineName)
        {
            Engine = engine;
            EngineName = engineName;
        }

        #endregion

    }
}
