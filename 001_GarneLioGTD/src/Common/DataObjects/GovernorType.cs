using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// GovernorTypes
    /// </summary>
    [Serializable]
    public class GovernorType
    {
        #region Properties
        /// <summary>
        /// No XmlRoot is set. Within EngineType it is written as a GovernorType item of the
        /// GovernorTypes list. Without an Equals override, instances compare by reference.
        /// </summary>
        private int _id;
        /// <summary>
        /// Gets and sets the Id of the Object
        /// </summary>
        [XmlAttribute("Id")]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;
        /// <summary>
        /// Gets and sets the Name of the Object
        /// </summary>
        [XmlAttribute("Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private Producer _producer;
        /// <summary>
        /// Gets and sets the Producer for the governor
        /// </summary>
        [XmlElement("Producer")]
        public Producer Producer
        {
            get { return _producer; }
            set { _producer = value; }
        }
        #endregion
    }
}
