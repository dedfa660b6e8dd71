using System;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// A reference load: dual fuel or not, load type and category.
    /// </summary>
    public class Load
    {
        public bool DualFuel { get; set; }
        public LoadType LoadType { get; set; }
        public LoadCategory LoadCategory { get; set; }

        public Load(bool dualFuel, LoadType loadType, LoadCategory loadCategory)
        {
            this.DualFuel = dualFuel;
            this.LoadType = loadType;
            this.LoadCategory = loadCategory;
        }
    }

    /// <summary>
    /// One row of the load references: the load and the id of its reference, which is the number
    /// of the rating field point whose full-load values the reference takes.
    /// </summary>
    [Serializable]
    [XmlRoot("LoadReference")]
    public class LoadReferencesRow
    {
        [XmlAttribute("Id")]
        public int IdLoadReferences { get; set; }

        [XmlAttribute("DualFuel")]
        public bool DualFuel { get; set; }

        [XmlAttribute("LoadType")]
        public LoadType LoadType { get; set; }

        [XmlAttribute("LoadCategory")]
        public LoadCategory LoadCategory { get; set; }
    }

    /// <summary>
    /// A mode item of the SFOC-optimised tuning; its R2 reference is the R3 reference.
    /// </summary>
    public class SFOCMode : EngineModeItem
    {
    }

    /// <summary>
    /// A system of the reference data with the code of its drive.
    /// </summary>
    public class DrivenSystem
    {
        public string Name { get; set; }
        public string DriveCode { get; set; }
    }
}
