/*
 * Governor type result: the text inherited from TextProp plus any number of extra text rows.
 */
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.DataObjects;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    /// <summary>
    /// XmlType serializes this class under the type name ResultGovernorType instead of its class
    /// name.
    /// </summary>
    [XmlType("ResultGovernorType")]
    public class GovernorType : TextProp
    {
        private List<string> textRow;
        /// <summary>
        /// Each string becomes its own TextRow element.
        /// </summary>
        [XmlElement("TextRow", Type = typeof(string))]
        public List<string> TextRow { get; set; } = null;
    }
}
