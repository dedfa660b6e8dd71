using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [DataContract(Name = "PartLoadCurve", Namespace = "http://www.garnelio.com/GTD")]
    [XmlRoot("Curve")]
    public class PartLoadCurve
    {
        [DataMember]
        [XmlElement("Point", Type = typeof(CurvePoint))]
        public List<CurvePoint> Points { get; set; }

        /// <summary>
        /// The points as (part load [%], value); the edge point is the full-load end of the curve.
        /// </summary>
        [XmlIgnore]
        public List<System.Windows.Point> PartLoadCurvePoints
        {
            get { return this.Points.Select(point => new System.Windows.Point(point.Power, point.Value)).ToList(); }
        }

        [XmlIgnore]
        public List<System.Windows.Point> EdgePoints
        {
            get { return this.PartLoadCurvePoints.Skip(this.Points.Count - 1).ToList(); }
        }

        /// <summary>
        /// Points must match pairwise in order, with exact double equality on Power and Value. The
        /// same points in a different order are not equal.
        /// </summary>
        public bool Equals(PartLoadCurve obj)
        {
            if (obj == null) return false;
            // Both Points lists must be non-null.
            if (this.Points.Count() != obj.Points.Count()) return false;

            for (int i = 0; i < this.Points.Count; i++)
            {
                if (this.Points[i].Power != obj.Points[i].Power || this.Points[i].Value != obj.Points[i].Value)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Same rule as the instance overload, but both curves and their Points must be non-null.
        /// </summary>
        public static bool Equals(PartLoadCurve obj1, PartLoadCurve obj2)
        {
            if (obj1.Points.Count() != obj2.Points.Count()) return false;

            for (int i = 0; i < obj1.Points.Count; i++)
            {
                if (obj1.Points[i].Power != obj2.Points[i].Power || obj1.Points[i].Value != obj2.Points[i].Value)
                    return false;
            }

            return true;
        }
    }
}
