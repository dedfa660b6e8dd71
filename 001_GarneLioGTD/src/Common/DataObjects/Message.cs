/*
 * Carries one text as the XML attribute Information and copies it through Clone.
 */
using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    public class Message : ICloneable
    {
        [XmlAttribute("Information")]
        public string Information { get; set; }

        public object Clone()
        {
            Message copy = (Message)this.MemberwiseClone();
            // Information must be non-null here; string.Clone returns the same instance.
            copy.Information = (string)this.Information.Clone();

            return copy;
        }
    }
}
