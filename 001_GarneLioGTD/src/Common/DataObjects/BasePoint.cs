/*
 * Describes a point by number, shaft speed and shaft power. The same three values are exposed as
 * XML attributes and as DataContract members. The two Equals methods compare all three values
 * exactly, and Clone returns a shallow copy that keeps the runtime type.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [DataContract(Name = "BasePoint", Namespace = "http://www.garnelio.com/GTD")]
    public class BasePoint : IBasePoint, ICloneable
    {
        private int number;

        private double shaftSpeed;

        private double shaftPower;

        [DataMember]
        [XmlAttribute("PointNumber")]
        public int Number
        {
            get
            {
                return this.number;
            }

            set
            {
                this.number = value;
            }
        }

        [DataMember]
        [XmlAttribute("Speed")]
        public double Speed
        {
            get
            {
                return this.shaftSpeed;
            }

            set
            {
                this.shaftSpeed = value;
            }
        }

        [DataMember]
        [XmlAttribute("Power")]
        public double Power
        {
            get
            {
                return this.shaftPower;
            }

            set
            {
                this.shaftPower = value;
            }
        }

        /// <summary>
        /// This is an overload and does not override object.Equals, so calls made through object,
        /// or through an object-typed collection, still compare references.
        /// </summary>
        public bool Equals(BasePoint obj)
        {
            if (obj == null)
                return false;

            // Resolves to the static two-point overload below rather than object.Equals(object,
            // object), because both arguments are typed BasePoint.
            return Equals(this, obj);
        }

        /// <summary>
        /// The same reference, including two nulls, counts as equal, and a single null does not.
        /// Otherwise the doubles are compared exactly, so a speed of 1500.0 and one of 1500.0000001
        /// differ, and two distinct points with a NaN speed never match.
        /// </summary>
        public static bool Equals(BasePoint obj1, BasePoint obj2)
        {
            if (ReferenceEquals(obj1, obj2))
                return true;

            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
                return false;

            return
                obj1.Number == obj2.Number &&
                obj1.Speed == obj2.Speed &&
                obj1.Power == obj2.Power;
        }

        /// <summary>
        /// A copy of the same type as this point; all fields are values.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
