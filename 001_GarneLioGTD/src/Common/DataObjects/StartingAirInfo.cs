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
        /// The highest pressure the starting valves take [bar], and the total inertia [kg m2] that
        /// the air of the receivers, charged to it, can start, summed over the starts.
        /// </summary>
        [XmlAttribute("PisMaxAirPressure")]
        public double PisMaxAirPressure { get; set; }
        [XmlAttribute("Result")]
        public double Result { get; set; }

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

        /// <summary>
        /// The data's receiver volume [m3] and compressor capacity [m3/h of free air] hold for 12
        /// starts of a total inertia of the engine's own times one plus its relative shaft inertia;
        /// 25 bar takes the 25 bar figures, any other pressure the 30 bar ones. Both grow with the
        /// starts and with the total inertia entered on startingAir (none: the data's). The
        /// capacity multiplier is 3 compressors times the starts, as the default's.
        /// </summary>
        private void Calculate(StartingAir startingAir, ICollection<EngineSpecification> engineSpecifications, double maxAirPressure, int numberOfStarts)
        {
            double referenceInertia = startingAir.EngineInertia * (1 + startingAir.RelativeShaftInertia);
            TotalInertia = startingAir.TotalInertia.Value > 0 ? (int)startingAir.TotalInertia.Value : (int)referenceInertia;
            EngineInertia = startingAir.EngineInertia;
            RelativeShaftInertia = (double)TotalInertia / EngineInertia - 1;
            CapacityMultiplier = 3 * numberOfStarts;
            CppActive = engineSpecifications.Contains(EngineSpecification.Cpp);
            double share = numberOfStarts / 12.0 * TotalInertia / referenceInertia;
            AirReceiverCapacity = (maxAirPressure == 25 ? startingAir.Volume25Bar : startingAir.Volume30Bar) * share;
            AirCompressorCapacity = (maxAirPressure == 25 ? startingAir.CompressurePower25Bar : startingAir.CompressurePower30Bar) * share;
        }
    }
}
