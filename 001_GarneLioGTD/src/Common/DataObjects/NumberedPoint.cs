/*
 * Holds an X,Y pair with an integer number, all XML attributes; Number is written under the name
 * PointNumber.
 */
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    public class NumberedPoint
    {
        [XmlAttribute("PointNumber")]
        public int Number { get; set; }
        
        [XmlAttribute("X")]
        public double X { get; set; }
        
        [XmlAttribute("Y")]
        public double Y { get; set; }
    }
}
