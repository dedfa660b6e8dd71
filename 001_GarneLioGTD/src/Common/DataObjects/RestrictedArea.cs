/*
 * Holds one restricted area for XML serialization: an id and an engine id as attributes, its
 * points as AreaPoint elements inside AreaPoints, and the engine specifications it applies to.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [XmlRoot("RestrictedArea")]
    public class RestrictedArea:IRestrictedArea
    {
        #region Private Members

        private int id;
        private int engineId;
        /// <summary>
        /// Starts null, like EngineSpecificationIDs, so both lists stay null unless a caller sets
        /// them or deserialization fills them; check before iterating.
        /// </summary>
        private List<RestrictedAreaPoint> restrictedAreaPoints;

        #endregion

        #region Properties

        [XmlAttribute("Id")]
        public int Id
        {
            get { return this.id; }

            set { this.id = value; }
        }
        [XmlAttribute("EngineId")]
        public int EngineId
        {
            get { return this.engineId; }

            set { this.engineId = value; }
        }

        [XmlArray("AreaPoints")]
        [XmlArrayItem("AreaPoint")]
        public List<RestrictedAreaPoint> RestrictedAreaPoints
        {
            get { return this.restrictedAreaPoints; }

            set { this.restrictedAreaPoints = value; }
        }

        /// <summary>
        /// The engine specifications the area applies to.
        /// </summary>
        [XmlArray("EngineSpecifications")]
        [XmlArrayItem("EngineSpecification")]
        public List<Enums.EngineSpecification> EngineSpecificationIDs { get; set; }
        #endregion
    }
}
