/*
 * Holds an age-condition result for XML serialization: one selected condition and a list of named
 * condition texts.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class AgeConditions
    {
        #region Properties
        
        [XmlElement]
        public AgeCondition Selected { get; set; }

        /// <summary>
        /// Each item serializes as its own repeated Condition element, with no wrapping list
        /// element around them.
        /// </summary>
        [XmlElement("Condition", typeof(TextWithName))]
        public List<TextWithName> Condition { get; set; }

        #endregion

        #region InitMethods

        public void Init()
        {
        }

        #endregion
    }
}
