using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.DataAccessLayer.DataObjects
{
    /// <summary>
    /// A record of the test bed data of an engine or engine cylinder.
    /// [Serializable] makes XmlDataProvider read the records from plain XML.
    /// </summary>
    [Serializable()]
    public class TestBedData
    {
        // Gets or sets the identifier.
        [XmlAttribute("Id")]
        public int Id { get; set; }

        // Gets or sets the engine identifier.
        [XmlAttribute("EngineId")]
        public int EngineId { get; set; }

        // Gets or sets the engine cylinder identifier.
        [XmlAttribute("EngineCylinderId")]
        public int EngineCylinderId { get; set; }

        // Gets or sets the name.
        [XmlAttribute("Name")]
        public string Name { get; set; }

        // Gets or sets the load in percent.
        [XmlAttribute("Load")]
        public double Load { get; set; }

        // Gets or sets the measured value (temperature in degC, pressure in bar).
        [XmlAttribute("Value")]
        public double Value { get; set; }
    }

    // The test bed configurations of the engines.
    [Serializable()]
    public class TestBedConfiguration : TestBedData { }

    // The fuel valve test data of the engines.
    [Serializable()]
    public class FuelValveTestData : TestBedData { }

    // The main bearing temperatures measured on the test bed.
    [Serializable()]
    public class MainBearingTemperatureMeasurement : TestBedData { }

    // The reaction rod temperatures measured on the test bed.
    [Serializable()]
    public class ReactionRodTemperatureMeasurement : TestBedData { }

    // The crosshead bearing temperatures measured on the test bed.
    [Serializable()]
    public class CrossheadBearingTemperatureMeasurement : TestBedData { }

    // The guide shoes temperatures measured on the test bed.
    [Serializable()]
    public class GuideShoesTemperatureMeasurement : TestBedData { }

    /// <summary>
    /// A fuel oil system.
    /// </summary>
    [Serializable()]
    public class FuelOilSystem
    {
        // Gets or sets the identifier.
        [XmlAttribute("Id")]
        public int Id { get; set; }

        // Gets or sets the name.
        [XmlAttribute("Name")]
        public string Name { get; set; }
    }
}
