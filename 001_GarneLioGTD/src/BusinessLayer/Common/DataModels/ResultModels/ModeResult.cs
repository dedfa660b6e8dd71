/*
 * Collects the results of one engine mode as a list of ConditionResult, one for each ambient
 * condition, all built over the same part-load curve. GetConditionResult finds a result by
 * condition type. OperationMode works out the NOx tier from ModeName and ModeBase each time it is
 * read. The constructor does not set Tolerances, ModeName, ModeBase, ModeText or Disclaimer, so
 * they must be assigned separately.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels
{
    [Serializable]
    public class ModeResult
    {
        #region fields

        private Tolerances _tolerances;

        private EngineMode _modeName;

        private EngineMode _modeBase;

        private string _modeText;

        private List<ConditionResult> _conditionResults;

        private List<Disclaimer> _disclaimer;

        #endregion //fields

        #region properties

        public Tolerances Tolerances
        {
            get { return _tolerances; }
            set { _tolerances = value; }
        }

        [XmlAttribute("Mode")]
        public EngineMode ModeName
        {
            get { return _modeName; }
            set { _modeName = value; }
        }

        [XmlAttribute("ModeBase")]
        public EngineMode ModeBase
        {
            get { return _modeBase; }
            set { _modeBase = value; }
        }

        [XmlAttribute("ModeText")]
        public string ModeText
        {
            get { return _modeText; }
            set { _modeText = value; }
        }

        /// <summary>
        /// Serialized inline as repeated ConditionResult elements, with no element wrapping the
        /// list.
        /// </summary>
        [XmlElement("ConditionResult", typeof(ConditionResult))]
        public List<ConditionResult> ConditionResults
        {
            get { return _conditionResults; }
            set { _conditionResults = value; }
        }

        [XmlElement("Disclaimer", typeof(Disclaimer))]
        public List<Disclaimer> Disclaimer
        {
            get { return _disclaimer; }
            set { _disclaimer = value; }
        }

        #endregion

        #region constructor

        public ModeResult(EngineModeItem engineModeItem, IEnumerable<AmbientCondition> conditions, List<double> partLoadCurve, bool whrAvailable)
        {
            // Every condition gets the same curve, whrAvailable flag and mode name. With an empty
            // sequence the list is empty and engineModeItem is never read; otherwise a null
            // engineModeItem throws inside the lambda.
            ConditionResults =
                conditions.Select(condition =>
                    new ConditionResult(partLoadCurve, condition, whrAvailable, engineModeItem.Name)).ToList();
        }

		/// <summary>
		/// Parameterless constructor for XmlSerializer; it leaves ConditionResults null.
		/// </summary>
		public ModeResult()
		{}

        #endregion //constructor

        #region methods

        public ConditionResult GetConditionResult(ConditionType conditionType)
        {
            // Returns the first result of that condition type, or null when none matches or the
            // list is null.
            return ConditionResults?.FirstOrDefault(item => item.ConditionType == conditionType);
        }

        #endregion //methods

        /// <summary>
        /// The NOx tier of the mode: Tier III for the after-treatment (SCR) modes, else Tier II.
        /// </summary>
        [XmlIgnore]
        public string OperationMode => (ModeName == EngineMode.Scr || ModeBase == EngineMode.Scr ? GarneLio.GTD.Common.DataObjects.OperationMode.TIER3 : GarneLio.GTD.Common.DataObjects.OperationMode.TIER2).GetEnumDescription();
    }

}
