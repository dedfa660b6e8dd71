/*
 * Binds an Id attribute, one Message element and a Points list of Point elements to XML;
 * FieldPoints stays null until set or read.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    public class MessageField
    {
        [XmlAttribute("Id")]
        public int Id { get; set; }

        [XmlElement("Message")]
        public Message Message { get; set; }
        
        [XmlArray("Points")]
        [XmlArrayItem("Point")]
        public List<BasePoint> FieldPoints { get; set; }
    }
}
