/*
 * Wraps the raw full-load points of an engine; each Point element appears directly under FullLoad
 * with no list wrapper element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System;

namespace GarneLio.GTD.Common.DataObjects.RawPerformanceData
{
    [XmlRoot("FullLoad")]
    [Serializable()]
    public class RawFullLoad
    {
        private List<RawFullLoadPoint> _points;
        [XmlElement("Point", typeof(RawFullLoadPoint))]
        public List<RawFullLoadPoint> Points
        {
            get { return _points; }
            set { _points = value; }
        }
    }
}
