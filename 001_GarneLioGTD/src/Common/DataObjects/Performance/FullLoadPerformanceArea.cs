/*
 * Holds a full-load performance area as an XML-serializable list of points. It decides whether two
 * areas match by comparing their points pairwise in list order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using System;

namespace GarneLio.GTD.Common.DataObjects.Performance
{
    [XmlRoot("Area")]
    [Serializable()]
    public class FullLoadPerformanceArea
    {
        private List<FullLoadPerformancePoint> _points;
        [XmlElement("Point", typeof(FullLoadPerformancePoint))]
        public List<FullLoadPerformancePoint> AreaPoints
        {
            get { return _points; }
            set { _points = value; }
        }

        public bool Equals(FullLoadPerformanceArea obj)
        {
            return Equals(this, obj);
        }

        /// <summary>
        /// Identity or both null gives true, and one null gives false. Both point lists must then
        /// be set, since their counts are read. Points are matched by index, so areas holding the
        /// same points in another order are unequal, e.g. [P1, P2] against [P2, P1].
        /// </summary>
        public static bool Equals(FullLoadPerformanceArea obj1, FullLoadPerformanceArea obj2)
        {
            if (ReferenceEquals(obj1, obj2))
                return true;
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
                return false;

            //If they have the same amount of points and all points are the same, the area is the same
            if (obj1.AreaPoints.Count != obj2.AreaPoints.Count)
                return false;

            bool[] pointsEqual = new bool[obj1.AreaPoints.Count];
            for (int i = 0; i < obj1.AreaPoints.Count; i++)
            {
                pointsEqual[i] = obj1.AreaPoints[i].Equals(obj2.AreaPoints[i]);
            }

            if (pointsEqual.Any(x => !x))
            {
                return false;
            }

            return true;
        }

    }
}
