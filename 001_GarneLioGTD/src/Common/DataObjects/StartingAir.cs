using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Data Object to hold all starting air related values required for the simulation
    /// </summary>
    [Serializable]
    [XmlRoot("StartingAirs")]
    public class StartingAir
    {
        #region Properties

        /// <summary>
        /// The root element is StartingAirs although the class is StartingAir, so files must use
        /// that name.
        /// </summary>
        [XmlAttribute("Volume25Bar")]
        public double Volume25Bar { get; set; }

        [XmlAttribute("Volume30Bar")]
        public double Volume30Bar { get; set; }

        [XmlAttribute("CompressurePower25Bar")]
        public double CompressurePower25Bar { get; set; }

        [XmlAttribute("CompressurePower30Bar")]
        public double CompressurePower30Bar { get; set; }

        /// <summary>
        /// This is an int, so an XML value with a fraction fails to deserialize.
        /// RelativeShaftInertia below is read from the InertiaMultiplier attribute, not from its
        /// own name.
        /// </summary>
        [XmlAttribute("EngineInertia")]
        public int EngineInertia { get; set; }

        /// <summary>
        /// Multiplier to the Inertia 
        /// </summary>
        [XmlAttribute("InertiaMultiplier")]
        public double RelativeShaftInertia { get; set; }

        [XmlAttribute("MaxAirPressure")]
        public double MaxAirPressureValue { get; set; }

        [XmlAttribute("NumberOfStarts")]
        public int NumberOfStartsValue { get; set; }

        #endregion
    }
}
