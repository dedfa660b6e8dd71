/*
 * Holds the lubricating oil data for one engine type: an optional system and a list of points, all
 * mapped to XML. Clone makes a deep copy by cloning each point and the system, so changes to the
 * copy stay apart from the original.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [XmlRoot("LubricatingOilField")]
    public class LubricatingOilField : ICloneable
    {
        [XmlAttribute("Id")]
        public int Id { get; set; }
        
        [XmlAttribute("EngineTypeId")]
        public int EngineTypeId { get; set; }
        
        [XmlElement("LubricatingOilSystem")]
        public LubricatingOilSystem LubricatingOilSystem { get; set; }

        [XmlArray("LubricatingOilFieldPoints")]
        [XmlArrayItem("LubricatingOilFieldPoint")]
        public List<BasePoint> LubricatingOilFieldPoints { get; set; }

        public LubricatingOilField()
        {
            // Starts with an empty list so a new field can be cloned at once; Id and EngineTypeId
            // both default to 1.
            LubricatingOilFieldPoints = new List<BasePoint>();
            Id = 1;
            EngineTypeId = 1;
        }

        public object Clone()
        {
            LubricatingOilField copy = (LubricatingOilField)this.MemberwiseClone();
            copy.Id = this.Id;
            copy.EngineTypeId = this.EngineTypeId;
            // Each point is replaced by the result of its own Clone; the list must be non-null
            // here.
            copy.LubricatingOilFieldPoints = LubricatingOilFieldPoints.Select(item => (BasePoint)item.Clone()).ToList();
            // A missing system stays null in the copy instead of throwing.
            copy.LubricatingOilSystem = (LubricatingOilSystem)this.LubricatingOilSystem?.Clone();

            return copy;
        }
    }
}
