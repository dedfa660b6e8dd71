using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels
{
    /// <summary>
    /// One operating condition with its per-load and per-age-condition results, serializable to
    /// XML.
    /// </summary>
    [Serializable]
    public class ConditionResult
    {
        private ValueWithUnitWithDisclaimer upperLoadLimitation;

        public ValueWithUnitWithDisclaimer UpperLoadLimitation
        {
            get { return upperLoadLimitation; }
            set { upperLoadLimitation = value; }
        }

        private bool bypRateLimitReached;

        public bool BypRateLimitReached
        {
            get { return bypRateLimitReached; }
            set { bypRateLimitReached = value; }
        }
        
        private bool preliminary;

        public bool Preliminary
        {
            get { return preliminary; }
            set { preliminary = value; }
        }

        private bool dccActive;

        public bool DccActive
        {
            get { return dccActive; }
            set { dccActive = value; }
        }

        private AmbientCondition ambientCondition;

        public AmbientCondition AmbientCondition
        {
            get { return ambientCondition; }
            set { ambientCondition = value; }
        }

        private ConditionType conditionType;

        /// <summary>
        /// Written as the XML attribute "Condition" rather than as a child element.
        /// </summary>
        [XmlAttribute("Condition")]
        public ConditionType ConditionType
        {
            get { return conditionType; }
            set { conditionType = value; }
        }

        private List<Disclaimer> disclaimer;

        private List<LoadResult> loadResults;

        private List<AgeConditionResult> ageConditionResults;

        /// <summary>
        /// Without a wrapper element, each item is written as a repeated sibling element directly
        /// under the condition element.
        /// </summary>
        [XmlElement("Disclaimer", typeof(Disclaimer))]
        public List<Disclaimer> Disclaimer
        {
            get { return disclaimer; }
            set { disclaimer = value; }
        }

        [XmlElement("LoadResult", typeof(LoadResult))]
        public List<LoadResult> LoadResults
        {
            get { return loadResults; }
            set { loadResults = value; }
        }

        [XmlElement("AgeConditionResult", typeof(AgeConditionResult))]
        public List<AgeConditionResult> AgeConditionResults
        {
            get { return ageConditionResults; }
            set { ageConditionResults = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="partLoadCurve">list of part loads</param>
        /// <param name="ambientCondition">ambient condition (ISO or tropical)</param>
        /// <param name="whrAvailable">true if whr is available</param>
        /// <param name="engineMode">current selected engine mode</param>
        public ConditionResult(List<double> partLoadCurve, AmbientCondition ambientCondition, bool whrAvailable, EngineMode engineMode)
        {
            AmbientCondition = ambientCondition;
            ConditionType = ambientCondition.ConditionType;
            Disclaimer = new List<Disclaimer>();
            LoadResults = partLoadCurve.Select(load => new LoadResult(load)).ToList();
            AgeConditionResults = new List<AgeConditionResult>();
            if (whrAvailable)
            {
                // One set of waste heat recovery figures per age condition, each also reachable
                // from the load result of its load.
                foreach (AgeCondition ageCondition in new[] { AgeCondition.New, AgeCondition.Seatrial, AgeCondition.AverageAged, AgeCondition.MaximumAged })
                {
                    var ageConditionResult = new AgeConditionResult(partLoadCurve, ageCondition);
                    AgeConditionResults.Add(ageConditionResult);
                    foreach (LoadResultWhr loadResultWhr in ageConditionResult.LoadResultsWhr)
                    {
                        loadResultWhr.AgeCondition = ageCondition;
                        GetLoadResult(loadResultWhr.Load.ValueInRatio).LoadResultWhrs.Add(loadResultWhr);
                    }
                }
            }
        }

        /// <summary>
        /// Parameterless constructor needed for serialization only!
        /// </summary>
        public ConditionResult()
        {
        }

        /// <summary>
        /// Returns a specific LoadResult OR adds a new LoadResult instance to the <see cref="LoadResults"/> list
        /// if the <paramref name="load"/> row does not exist.
        /// </summary>
        /// <param name="load">the requested part load</param>
        /// <returns></returns>
        public LoadResult GetLoadResult(double load)
        {
            // Loads are matched by exact double equality, so 50.0 and 49.9999 are different rows.
            // SingleOrDefault throws if two rows share one load, so each load must appear at most
            // once.
            var result = (from item in LoadResults where item.Load == load select item).SingleOrDefault();
            if (result == null)
            {
                result = new LoadResult(load);

                // LoadResults must already be non-null. Adding the row here means later calls for
                // the same load return this same instance.
                this.LoadResults.Add(result);
            }

            return result;
        }

        public LoadResultWhr GetLoadResultWhr(double load, AgeCondition ageCondition)
        {
            // Calling GetLoadResult first adds an empty row for an unknown load, so even a lookup
            // that then throws leaves that row in LoadResults.
            var result = (from item in GetLoadResult(load).LoadResultWhrs where item.AgeCondition == ageCondition select item).SingleOrDefault();
            if (result == null)
                throw new NullReferenceException("result == null");

            return result;
        }

        /// <summary>
        /// Returns a specific AgeConditionResult OR adds a new AgeConditionResult instance to the <see cref="AgeConditionResults"/> list
        /// if the ageCondition does not exist.
        /// </summary>
        /// <param name="ageCondition"></param>
        /// <returns></returns>
        public AgeConditionResult GetAgeConditionResult(AgeCondition ageCondition)
        {
            // At most one entry per age condition, or SingleOrDefault throws.
            var result = (from item in AgeConditionResults where item.AgeCondition == ageCondition select item).SingleOrDefault();
            if (result == null)
            {
                result = new AgeConditionResult(new List<double>(), ageCondition);
                // AgeConditionResults must already be non-null.
                this.AgeConditionResults.Add(result);
            }

            return result;
        }

        [XmlIgnore]
        public EngineState EngineState { get; set; } = new EngineState();

        private Condition condition;

        /// <summary>
        /// The condition's ambient values as the reports print them, taken from AmbientCondition
        /// unless set.
        /// </summary>
        [XmlIgnore]
        public Condition Condition
        {
            get { return condition ?? (AmbientCondition == null ? null : new Condition(AmbientCondition)); }
            set { condition = value; }
        }

        [XmlIgnore]
        public object ObjectReference { get; set; }
    }
}
