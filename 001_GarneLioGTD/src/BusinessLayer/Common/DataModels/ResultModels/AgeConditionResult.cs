/*
 * Holds the results for one age condition as one LoadResultWhr per part-load point. The list is
 * built from a list of loads and searched again by load value. XML serialization writes the list
 * as repeated LoadResultWhr elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels
{
    [Serializable]
    public class AgeConditionResult
    {
        private  AgeCondition _ageCondition;

        [XmlAttribute]
        public AgeCondition AgeCondition
        {
            get { return _ageCondition; }
            set { _ageCondition = value; }
        }

        [XmlElement("LoadResultWhr", Type = typeof(LoadResultWhr))]
        public List<LoadResultWhr> LoadResultsWhr { get; set; }

        /// <summary>
        /// The curve is mapped in order, so there is one entry per load, duplicates included. A
        /// null curve makes Select throw.
        /// </summary>
        public AgeConditionResult(List<double> partLoadCurve, AgeCondition ageCondition)
        {
            LoadResultsWhr = partLoadCurve.Select(load => new LoadResultWhr(load)).ToList();
            AgeCondition = ageCondition;
        }

		public AgeConditionResult()
		{}

        /// <summary>
        /// Uses exact double equality and returns the first match. Returns null when the list is
        /// null or no load matches.
        /// </summary>
        public LoadResultWhr GetLoadResultWhr(double load)
        {
            return LoadResultsWhr?.FirstOrDefault(item => item.Load.ValueInRatio == load);
        }
    }
}
