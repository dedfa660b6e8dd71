/*
 * Holds one bypass curve read from XML: a bypass-type string attribute and its curve points, each
 * written as a repeated Point element directly under the root, not inside a wrapper element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.DataAccessLayer.DataObjects
{
    /// <summary>
    /// XmlRoot fixes the element name a curve must have when it is deserialized on its own.
    /// </summary>
    [Serializable()]
    [XmlRoot("WhrBypassCurve")]
    public class WhrBypassCurve
    {
        #region Private Fields

        private string _bypassType;
        private List<CurvePoint> _points;

        #endregion Private Fields

        #region Public Properties

        // Gets or sets the bypass type.
        [XmlAttribute("BypassType")]
        public string BypassType
        {
            get { return _bypassType; }
            set { _bypassType = value; }
        }

        // Gets or sets the points.
        [XmlElement("Point", Type = typeof(CurvePoint))]
        public List<CurvePoint> Points
        {
            get { return _points; }
            set { _points = value; }
        }

        #endregion Public Properties
    }
}
