/*
 * One point of a curve, made of a point number, a value and a power. XmlSerializer writes it as
 * attributes, and DataContractSerializer writes it through the DataMember properties.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [DataContract(Name = "CurvePoint", Namespace = "http://schemas.engine-data.example/GTD")]
    public class CurvePoint
    {
        #region Private Members

        private int number;

        private double value;

        private double power;

        #endregion

        #region Public Members

        #region Serialize Properties

        [XmlAttribute("PointNumber")]
        [DataMember]
        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        [XmlAttribute("Value")]
        [DataMember]
        public double Value
        {
            get { return value; }
            set { this.value = value; }
        }

        [XmlAttribute("Power")]
        [DataMember]
        public double Power
        {
            get { return power; }
            set { power = value; }
        }

        #endregion

        #endregion

        public CurvePoint()
        {
        }

        /// <summary>
        /// Copy constructor. All three members are value types, so the copy is independent, and a
        /// null argument throws NullReferenceException.
        /// </summary>
        public CurvePoint(CurvePoint curvePoint)
        {
            this.number = curvePoint.Number;
            this.value = curvePoint.Value;
            this.power = curvePoint.Power;
        }

        #region Public Methods  

        public bool Equals(CurvePoint obj)
        {
            return Equals(this, obj);
        }

        /// <summary>
        /// Matches on Number and on Value within 1e-7, so values 2.00000005 and 2.0 with the same
        /// number are equal. Power is ignored, and a null argument throws. Object.Equals and
        /// GetHashCode are not overridden, so hashed collections still compare by reference.
        /// </summary>
        public static bool Equals(CurvePoint obj1, CurvePoint obj2)
        {
            if (obj1.Number != obj2.Number)
                return false;

            if (Math.Abs(obj1.Value - obj2.Value) > 0.0000001)
                return false;

            return true;
        }

        #endregion
    }
}
