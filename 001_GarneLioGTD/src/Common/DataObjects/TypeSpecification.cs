/*
 * Holds the fixed figures of one engine type as an XML record, with every property stored as an
 * attribute of an EngineTypeSpecification element. Numbers are doubles, while remarks, ranges and
 * the feed rate are kept as raw strings, so nothing here checks or converts them.
 */
using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [XmlRoot("EngineTypeSpecification")]
    public class TypeSpecification
    {
        /// <summary>
        /// If the attribute is absent, the property stays at 0 when read, so a file without it
        /// still loads.
        /// </summary>
        [XmlAttribute("EngineTypeId")]
        public int EngineTypeId { get; set; }

        [XmlAttribute("Bore")]
        public double Bore { get; set; }

        [XmlAttribute("Stroke")]
        public double Stroke { get; set; }

        [XmlAttribute("HeatMarginJacket")]
        public double HeatMarginJacket { get; set; }

        [XmlAttribute("HeatMarginLuboil")]
        public double HeatMarginLuboil { get; set; }

        /// <summary>
        /// Here and at the LT and SAC properties, the attribute names keep upper-case prefixes that
        /// the property names do not. Renaming a property leaves existing files readable, but
        /// changing the string does not.
        /// </summary>
        [XmlAttribute("HTWaterCircuitPumpPressure")]
        public double HtWaterCircuitPumpPressure { get; set; }

        [XmlAttribute("LTWaterCircuitPumpPressure")]
        public double LtWaterCircuitPumpPressure { get; set; }

        [XmlAttribute("SeaWaterPumpPressure")]
        public double SeaWaterPumpPressure { get; set; }

        [XmlAttribute("FuelOilBoosterPumpPressure")]
        public double FuelOilBoosterPumpPressure { get; set; }

        [XmlAttribute("FuelOilFeedPumpPressure")]
        public double FuelOilFeedPumpPressure { get; set; }

        [XmlAttribute("FuelOilBoosterPumpFlow")]
        public double FuelOilBoosterPumpFlow { get; set; }

        [XmlAttribute("FuelOilFeedPumpFlow")]
        public double FuelOilFeedPumpFlow { get; set; }

        [XmlAttribute("SystemOilDailyConsumption")]
        public double SystemOilDailyConsumption { get; set; }
        
        /// <summary>
        /// This is a string, so any text is accepted and written back unchanged, with no unit
        /// attached.
        /// </summary>
        [XmlAttribute("GuideFeedRate")]
        public string GuideFeedRate { get; set; }

        [XmlAttribute("SulphurContentRemark")]
        public string SulphurContentRemark { get; set; }

        [XmlAttribute("CluRemark")]
        public string CluRemark { get; set; }

        [XmlAttribute("ViscosityRange")]
        public string ViscosityRange { get; set; }

        [XmlAttribute("SACWaterFlowOptimization")]
        public double SacWaterFlowOptimization { get; set; }

        [XmlAttribute("PilotOilFeedPressure")]
        public double PilotOilFeedPressure { get; set; }

        [XmlAttribute("PilotOilFeedFlow")]
        public double PilotOilFeedFlow { get; set; }
    }
}
