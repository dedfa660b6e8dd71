/*
 * Represents one raw full-load point, read from the LoadPercent and Value attributes, with a
 * static equality check that the instance overload forwards to.
 */
using System.Xml.Serialization;
using System;

namespace GarneLio.GTD.Common.DataObjects.RawPerformanceData
{
    [XmlRoot("Point")]
    [Serializable()]
    public class RawFullLoadPoint : BasePoint
    {
        #region Properties
        [XmlAttribute()]
        public double LoadPercent { get; set; }

        private double _value;
        [XmlAttribute()]
        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #endregion

        #region Methods

        public bool Equals(RawFullLoadPoint obj)
        {
            return Equals(this, obj);
        }

        /// <summary>
        /// Same reference or both null counts as equal, and exactly one null as unequal. Otherwise
        /// only LoadPercent and Value are compared, and both must compare equal.
        /// </summary>
        public static bool Equals(RawFullLoadPoint obj1, RawFullLoadPoint obj2)
        {
            if (ReferenceEquals(obj1, obj2))
                return true;
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
                return false;
            return Equals(obj1.LoadPercent, obj2.LoadPercent)
                   && Equals(obj1.Value, obj2.Value);
        }

        #endregion
    }
}
