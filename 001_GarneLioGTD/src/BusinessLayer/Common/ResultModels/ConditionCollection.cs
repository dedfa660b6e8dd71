/*
 * Wraps a list of Condition objects. The XmlElement attribute makes each entry a repeated
 * Condition element directly inside this object's element, with no extra list element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class ConditionCollection
    {
        #region Private Members
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private List<Condition> _condition;
        #endregion

        #region Properties
        [XmlElement("Condition", Type = typeof(Condition))]
        public List<Condition> Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }
        #endregion
    }
}
