using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities
{
    /// <summary>
    /// Base class implementing common behavior of Name
    /// </summary>
    public abstract class NameProp
    {
        string name;

        /// <summary>
        /// Written as an attribute on the derived class's element and left out when null.
        /// </summary>
        [XmlAttribute]
        public string Name
        {
            get => name;
            set => name = value;
        }
    }
}
