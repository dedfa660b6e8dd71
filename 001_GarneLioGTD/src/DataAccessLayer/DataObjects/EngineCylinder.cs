using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.DataAccessLayer.DataObjects
{
    /// <summary>
    /// [Serializable] makes XmlDataProvider read this type from plain XML, not GZip; removing it
    /// changes the expected file format.
    /// </summary>
    [Serializable()]
    [XmlRoot("EngineCylinder")]
    public class EngineCylinder
    {
        #region Private Fields

        /// <summary>
        /// Integer attributes that are missing deserialize to 0.
        /// </summary>
        private int _auxiliaryBlowerId;
        private int _cylinder;
        /// <summary>
        /// Together with _cylinder this identifies the record that TurboChargerFieldRepository
        /// looks up for an engine and cylinder count.
        /// </summary>
        private int _engineId;
        private int _id;
        /// <summary>
        /// The attribute must be an xs:boolean value ("true", "false", "1" or "0"); a missing
        /// attribute gives false.
        /// </summary>
        private bool _preliminary;
        /// <summary>
        /// Read from the "Status" attribute; a value that names no ProductStatus member makes
        /// deserialization throw.
        /// </summary>
        private ProductStatus _productStatus;
        private int _sacSelectionId;
        private int _tcSelectionId;
        /// <summary>
        /// Each TurboChargerField item holds an integer id. The list stays null when the
        /// TurboChargerFields element is absent, and is empty when the element has no items.
        /// </summary>
        private List<int> _turboChargerFieldIds;
        /// <summary>
        /// Like the other array properties, this stays null when its wrapper element is absent.
        /// </summary>
        private List<WasteHeatRecoverySystem> _wasteHeatRecoverySystems;
        private List<Common.DataObjects.MessageField> _messageFields;

        #endregion Private Fields

        #region Public Properties

        // Gets or sets the identifier.
        [XmlAttribute("Id")]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        // Gets or sets the engine identifier.
        [XmlAttribute("EngineId")]
        public int EngineId
        {
            get { return _engineId; }
            set { _engineId = value; }
        }

        // Gets or sets the cylinder.
        [XmlAttribute("Cylinder")]
        public int Cylinder
        {
            get { return _cylinder; }
            set { _cylinder = value; }
        }

        // Gets or sets the auxiliary blower identifier.
        [XmlAttribute("AuxiliaryBlowerId")]
        public int AuxiliaryBlowerId
        {
            get { return _auxiliaryBlowerId; }
            set { _auxiliaryBlowerId = value; }
        }

        // Gets or sets the tc selection identifier.
        [XmlAttribute("TcSelectionId")]
        public int TcSelectionId
        {
            get { return _tcSelectionId; }
            set { _tcSelectionId = value; }
        }

        // Gets or sets the sac selection identifier.
        [XmlAttribute("SacSelectionId")]
        public int SacSelectionId
        {
            get { return _sacSelectionId; }
            set { _sacSelectionId = value; }
        }

        // Gets or sets the status.
        [XmlAttribute("Status")]
        public ProductStatus ProductStatus
        {
            get { return _productStatus; }
            set { _productStatus = value; }
        }

        // Gets or sets the preliminary.
        [XmlAttribute("Preliminary")]
        public bool Preliminary
        {
            get { return _preliminary; }
            set { _preliminary = value; }
        }

        // Gets or sets the turbo charger field.
        [XmlArray("TurboChargerFields"), XmlArrayItem("TurboChargerField")]
        public List<int> TurboChargerFieldIds
        {
            get { return _turboChargerFieldIds; }
            set { _turboChargerFieldIds = value; }
        }

        // Gets or sets the waste heat recovery systems.
        [XmlArray("WasteHeatRecoverySystems"), XmlArrayItem("WasteHeatRecoverySystem")]
        public List<WasteHeatRecoverySystem> WasteHeatRecoverySystems
        {
            get { return _wasteHeatRecoverySystems; }
            set { _wasteHeatRecoverySystems = value; }
        }

        // Gets or sets the message fields.
        [XmlArray("MessageFields"), XmlArrayItem("MessageField")]
        public List<Common.DataObjects.MessageField> MessageFields
        {
            get { return _messageFields; }
            set { _messageFields = value; }
        }

        // Gets or sets a value indicating whether this <see cref="EngineCylinder" /> is enabled; a missing attribute gives true.
        [XmlAttribute("Enabled")]
        public bool Enabled { get; set; } = true;

        #endregion Public Properties

    }
}
