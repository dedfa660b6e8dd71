using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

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

        /// <summary>
        /// The starting valves, each with the highest air pressure it takes [bar] and the air it lets
        /// into the cylinders per start and kg m2 of total inertia [kg].
        /// </summary>
        [XmlArray("Valves")]
        [XmlArrayItem("Valve")]
        public List<StartingAirValve> StartingAirValvesEntity { get; set; } = new List<StartingAirValve>();

        /// <summary>
        /// A project's entries, held by a copy of the engine data (see WithEntries): maximum air
        /// pressure [bar], number of starts and total inertia of engine and shafting [kg m2], 0 for
        /// the data's reference inertia.
        /// </summary>
        [XmlIgnore]
        public ValueWithUnit MaximumAirPressure { get; set; } = new ValueWithUnit(30);

        [XmlIgnore]
        public ValueWithUnit NumberOfStarts { get; set; } = new ValueWithUnit(12);

        [XmlIgnore]
        public ValueWithUnit TotalInertia { get; set; } = new ValueWithUnit(0);

        /// <summary>
        /// Pressure [bar] and temperature [K] of the air around the receivers.
        /// </summary>
        [XmlIgnore]
        public ValueWithUnit OutSidePressure { get; set; } = new ValueWithUnit(1);

        [XmlIgnore]
        public ValueWithUnit OutSideTemperature { get; set; } = new ValueWithUnit(298.15);

        /// <summary>
        /// The receiver volume [m3] that the entries ask for.
        /// </summary>
        [XmlIgnore]
        public ValueWithUnit ReceiverVolume => new ValueWithUnit(new StartingAirInfo(this, new List<EngineSpecification>()).AirReceiverCapacity);

        [XmlIgnore]
        public double MaxAirPressureValue => MaximumAirPressure.Value;

        [XmlIgnore]
        public int NumberOfStartsValue => (int)NumberOfStarts.Value;

        #endregion

        /// <summary>
        /// A copy of this engine data with the entries of a project's starting air; the engine data,
        /// which every project shares, keeps none.
        /// </summary>
        public StartingAir WithEntries(StartingAirInfo entries)
        {
            StartingAir startingAir = (StartingAir)MemberwiseClone();
            startingAir.MaximumAirPressure = new ValueWithUnit(entries.MaxAirPressure);
            startingAir.NumberOfStarts = new ValueWithUnit(entries.NumberOfStarts);
            startingAir.TotalInertia = new ValueWithUnit(entries.TotalInertia);
            startingAir.OutSidePressure = new ValueWithUnit(OutSidePressure.Value);
            startingAir.OutSideTemperature = new ValueWithUnit(OutSideTemperature.Value);
            return startingAir;
        }
    }
}
