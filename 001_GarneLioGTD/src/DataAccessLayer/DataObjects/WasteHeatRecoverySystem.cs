using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.DataAccessLayer.DataObjects
{
    /// <summary>
    /// [Serializable] makes XmlDataProvider read this type from plain XML rather than GZip.
    /// </summary>
    [Serializable()]
    [XmlRoot("WasteHeatRecoverySystem")]
    public class WasteHeatRecoverySystem
    {
        #region Private Fields

        /// <summary>
        /// A missing Available attribute deserializes to false.
        /// </summary>
        private bool _available;
        /// <summary>
        /// Mapped to the attribute "Hpserstream". XML attribute names are case-sensitive, and the
        /// value is parsed as xs:double with a decimal point.
        /// </summary>
        private double _hpserStream;
        private int _powerTurbineId;
        private int _steamTurbineId;

        #endregion Private Fields

        #region Public Properties

        // Gets or sets the power turbine identifier.
        [XmlAttribute("PowerTurbineId")]
        public int PowerTurbineId
        {
            get { return _powerTurbineId; }
            set { _powerTurbineId = value; }
        }

        // Gets or sets the steam turbine identifier.
        [XmlAttribute("SteamTurbineId")]
        public int SteamTurbineId
        {
            get { return _steamTurbineId; }
            set { _steamTurbineId = value; }
        }

        // Gets or sets a value indicating whether this <see cref="WasteHeatRecoverySystem" /> is available.
        [XmlAttribute("Available")]
        public bool Available
        {
            get { return _available; }
            set { _available = value; }
        }

        // Gets or sets the HPSER stream.
        [XmlAttribute("Hpserstream")]
        public double HpserStream
        {
            get { return _hpserStream; }
            set { _hpserStream = value; }
        }

        // Gets or sets the name of the power turbine generator.
        [XmlAttribute("PTGName")]
        public string PTGName { get; set; }

        // Gets or sets the name of the steam turbine generator.
        [XmlAttribute("STGName")]
        public string STGName { get; set; }

        #endregion Public Properties
    }

}
