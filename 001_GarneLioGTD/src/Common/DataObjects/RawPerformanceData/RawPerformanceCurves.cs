/*
 * Models raw performance curves for XML. A Curves element names and units its x axis and holds
 * points; each point holds a load percentage and its curves, and each curve holds numbered
 * sub-points with X and Y values. Equality cascades down this tree: RawCurvePoint compares its
 * curves, which compare their sub-points, each by list position. RawPerformanceMode and RawCurve
 * mirror the mode and curve shapes without any comparison logic.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

using System;

namespace GarneLio.GTD.Common.DataObjects.RawPerformanceData
{
    [XmlRoot("Curves")]
    [Serializable()]
    public class RawCurves
    {
        #region Properties
        private string _unit;
        /// <summary>
        /// The XML attribute names UnitX and NameX differ from the property names, so renaming a
        /// property keeps the file format, but changing these strings breaks it.
        /// </summary>
        [XmlAttribute(AttributeName = "UnitX")]
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        private string _name;
        [XmlAttribute(AttributeName = "NameX")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private List<RawCurvePoint> _points;
        [XmlElement("Point",typeof(RawCurvePoint))]
        public List<RawCurvePoint> Points
        {
            get { return _points; }
            set { _points = value; }
        }

        #endregion
    }

    [XmlRoot("Point")]
    [Serializable()]
    public class RawCurvePoint : BasePoint
    {
        #region Properties
        [XmlAttribute()]
        public double LoadPercent { get; set; }

        private List<RawPerformanceCurve> _curve;
        [XmlElement("Curve", typeof(RawPerformanceCurve))]
        public List<RawPerformanceCurve> Curve
        {
            get { return _curve; }
            set { _curve = value; }
        }


        #endregion

        #region Methods

        public bool Equals(RawCurvePoint obj)
        {
            return Equals(this, obj);
        }
        /// <summary>
        /// The reference checks run first, so identical or null inputs return before Curve is read.
        /// Load percentages must match and the curve lists must have equal length. Then each curve
        /// is compared with the one at the same index in the other point, and any mismatch makes
        /// the result false. Example: load 50 with curves [A, B] against load 50 with [A, C] fails
        /// on index 1.
        /// </summary>
        public static bool Equals(RawCurvePoint obj1, RawCurvePoint obj2)
        {
            if (ReferenceEquals(obj1, obj2))
                return true;
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
                return false;
            if (Equals(obj1.LoadPercent, obj2.LoadPercent)
                && obj1.Curve.Count == obj2.Curve.Count)
            {
                return !obj1.Curve.Where((t, i) => !t.Equals(obj2.Curve[i]))
                    .Any();
            }
            return false;
        }

        #endregion
    }

    [XmlRoot("Point")]
    [Serializable()]
    public class RawCurveSubPoint
    {
        #region Properties
        private double _valueX;
        [XmlAttribute("ValueX")]
        public double ValueX
        {
            get { return _valueX; }
            set { _valueX = value; }
        }
        private double _valueY;
        [XmlAttribute("ValueY")]
        public double ValueY
        {
            get { return _valueY; }
            set { _valueY = value; }
        }
        private int _pointNumber;
        [XmlAttribute("PointNumber")]
        public int PointNumber
        {
            get { return _pointNumber; }
            set { _pointNumber = value; }
        }
        #endregion

        #region Methods

        public bool Equals(RawCurveSubPoint obj)
        {
            return Equals(this, obj);
        }

        /// <summary>
        /// Only ValueX and ValueY are compared and PointNumber is ignored, so the sub-point (1, 2)
        /// numbered 3 equals the sub-point (1, 2) numbered 7.
        /// </summary>
        public static bool Equals(RawCurveSubPoint obj1, RawCurveSubPoint obj2)
        {
            if (ReferenceEquals(obj1, obj2))
                return true;
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
                return false;
            return Equals(obj1.ValueX, obj2.ValueX)
                && Equals(obj1.ValueY, obj2.ValueY);
        }

        #endregion
    }


    /// <summary>
    /// Has the same XML shape as RawMode, and is the type RawEnginePerformance uses for its Mode
    /// elements.
    /// </summary>
    [Serializable]
    [XmlRoot("Mode")]
    public class RawPerformanceMode
    {
        private EngineMode _name;
        private List<RawComputationData> _computationDatas;

        [XmlAttribute]
        public EngineMode Name
        {
            get => this._name;
            set => this._name = value;
        }

        [XmlElement("ComputationData", typeof(RawComputationData))]
        public List<RawComputationData> ComputationDatas
        {
            get => this._computationDatas;
            set => this._computationDatas = value;
        }
    }

    /// <summary>
    /// Shares the Curve element name and point layout with RawPerformanceCurve but has no equality
    /// methods.
    /// </summary>
    [Serializable]
    [XmlRoot("Curve")]
    public class RawCurve
    {
        private List<RawCurveSubPoint> _points;

        [XmlElement("Point", typeof(RawCurveSubPoint))]
        public List<RawCurveSubPoint> Points
        {
            get => this._points;
            set => this._points = value;
        }
    }

    [Serializable]
    [XmlRoot("Curve")]
    public class RawPerformanceCurve
    {
        private List<RawCurveSubPoint> _points;

        [XmlElement("Point", typeof(RawCurveSubPoint))]
        public List<RawCurveSubPoint> Points
        {
            get => this._points;
            set => this._points = value;
        }

        public bool Equals(RawPerformanceCurve obj)
        {
            return Equals(this, obj);
        }

        /// <summary>
        /// Equal point counts are required first. Each sub-point is then checked against the one at
        /// the same index using RawCurveSubPoint equality, with the results recorded in an array,
        /// and any false entry makes the curves unequal. Two empty point lists therefore compare
        /// equal.
        /// </summary>
        public static bool Equals(RawPerformanceCurve obj1, RawPerformanceCurve obj2)
        {
            if (ReferenceEquals(obj1, obj2))
                return true;
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
                return false;

            //If they have the same amount of points and all points are the same, the curve is the same

            if (obj1.Points.Count != obj2.Points.Count)
                return false;

            bool[] pointsEqual = new bool[obj1.Points.Count];
            for (int i = 0; i < obj1.Points.Count; i++)
            {
                pointsEqual[i] = obj1.Points[i].Equals(obj2.Points[i]);
            }

            if (pointsEqual.Any(x => !x))
            {
                return false;
            }

            return true;
        }
    }
}
