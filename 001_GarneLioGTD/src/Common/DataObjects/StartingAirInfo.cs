using System.Collections.Generic;
using System.Xml.Serialization;

using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.Common.DataObjects
{
    [System.Xml.Serialization.XmlRootAttribute("StartingAirInfo")]
    [System.SerializableAttribute()]
    public class StartingAirInfo
    {
        [XmlAttribute("MaxAirPressure")]
        public double MaxAirPressure { get; set; }
        [XmlAttribute("NumberOfStarts")]
        public int NumberOfStarts { get; set; }
        [XmlAttribute("AirReceiverCapacity")]
        public double AirReceiverCapacity { get; set; }
        [XmlAttribute("AirCompressorCapacity")]
        public double AirCompressorCapacity { get; set; }
        [XmlAttribute("CapacityMultiplier")]
        public int CapacityMultiplier { get; set; }
        [XmlAttribute("TotalInertia")]
        public int TotalInertia { get; set; }
        [XmlAttribute("RelativeShaftInertia")]
        public double RelativeShaftInertia { get; set; }
        [XmlAttribute("EngineInertia")]
        public int EngineInertia { get; set; }
        /// <summary>
        /// The initializer runs on every constructor path, so CppActive stays true unless it is set
        /// or read from XML.
        /// </summary>
        [XmlAttribute("CppActive")]
        public bool CppActive { get; set; } = true;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. Attributes missing from the XML keep
        /// these defaults, and CapacityMultiplier becomes 36.
        /// </summary>
        public StartingAirInfo()
		{
            AirReceiverCapacity = 1500;//default 1500 litters
            AirCompressorCapacity = 50;//litters/minute
            MaxAirPressure = 3;//default 30 bars
            CapacityMultiplier = 3*12;// default 3 compresseros* 12 runs;
            NumberOfStarts = 12;
        }

        /// <summary>
        /// startingAir must not be null, because its values are read while chaining to the next
        /// constructor.
        /// </summary>
        public StartingAirInfo(StartingAir startingAir, ICollection<EngineSpecification> engineSpecifications)
            :this(startingAir, engineSpecifications, startingAir.MaxAirPressureValue, startingAir.NumberOfStartsValue)
        {            
        }

        /// <summary>
        /// This chain does not run the parameterless constructor, so the receiver, compressor and
        /// multiplier defaults are not applied here.
        /// </summary>
        public StartingAirInfo(StartingAir startingAir, ICollection<EngineSpecification> engineSpecifications, double maxAirPressure, int numberOfStarts)
        {
            MaxAirPressure = maxAirPressure;
            NumberOfStarts = numberOfStarts;
            Calculate(startingAir, engineSpecifications, maxAirPressure, numberOfStarts);
        }

        private void Calculate(StartingAir startingAir, ICollection<EngineSpecification> engineSpecifications, double maxAirPressure, int numberOfStarts)
        {
        }
    }
}
