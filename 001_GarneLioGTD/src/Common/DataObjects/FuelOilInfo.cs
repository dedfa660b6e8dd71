using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Contains all properties of FuelInfo class.
    /// </summary>
    [Serializable]
    [XmlRoot("FuelOilInfo")]
    public class FuelOilInfo
    {
        #region Properties

        /// <summary>
        /// Every value here is an attribute of a value type, so an attribute missing from the file
        /// leaves the property at false or 0 instead of failing. There is no Equals override, so
        /// two instances with the same settings compare unequal.
        /// </summary>
        private bool _hfoAvailable;
        /// <summary>
        /// Gets and sets the HfoAvailable of the Engine
        /// </summary>
        [XmlAttribute("HfoAvailable")]
        public bool HfoAvailable
        {
            get { return _hfoAvailable; }
            set { _hfoAvailable = value; }
        }

        private double _maxReferenceViscosity50;
        /// <summary>
        /// Gets and sets the Max Reference Viscosity at 50 C.
        /// </summary>
        [XmlAttribute("MaxReferenceViscosity50")]
        public double MaxReferenceViscosity50
        {
            get { return _maxReferenceViscosity50; }
            set { _maxReferenceViscosity50 = value; }
        }

        private int _settlingTankOperationTime;
        /// <summary>
        /// Gets and sets the HFO Settling Tank Operation Time in hours. 
        /// </summary>
        [XmlAttribute("SettlingTankOperationTime")]
        public int SettlingTankOperationTime
        {
            get { return _settlingTankOperationTime; }
            set { _settlingTankOperationTime = value; }
        }

        private int _serviceTankOperationTime;
        /// <summary>
        /// Gets and sets the HFO Service Tank Operation Time in hours. 
        /// </summary>
        [XmlAttribute("ServiceTankOperationTime")]
        public int ServiceTankOperationTime
        {
            get { return _serviceTankOperationTime; }
            set { _serviceTankOperationTime = value; }
        }

        /// <summary>
        /// Gets and sets whether the HFO settling tank is used.
        /// </summary>
        [XmlAttribute("SettlingTankEnabled")]
        public bool SettlingTankEnabled { get; set; } = true;

        /// <summary>
        /// The HFO, MDO and MGO flags are independent. Nothing here stops all three from being
        /// false or all three true.
        /// </summary>
        private bool _mdoAvailable;
        /// <summary>
        /// Gets and sets the MdoAvailable of the Engine
        /// </summary>
        [XmlAttribute("MdoAvailable")]
        public bool MdoAvailable
        {
            get { return _mdoAvailable; }
            set { _mdoAvailable = value; }
        }

        private bool _mgoAvailable;
        /// <summary>
        /// Gets and sets the MgoAvailable of the Engine
        /// </summary>
        [XmlAttribute("MgoAvailable")]
        public bool MgoAvailable
        {
            get { return _mgoAvailable; }
            set { _mgoAvailable = value; }
        }
        #endregion
    }
}
