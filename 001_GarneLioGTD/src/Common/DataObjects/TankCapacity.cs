/*
 * Carries tank volumes and the fuel oil mixing unit value, serialized as attributes of one
 * TankCapacity root element.
 */
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// This root name applies only when the type is the document root; nested, the containing
    /// member's name is used.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("TankCapacity")]
    [System.SerializableAttribute()]
    public class TankCapacity
    {
        [XmlAttribute("FwExpansionTankVolume")]
        public double FwExpansionTankVolume { get; set; }
        [XmlAttribute("LubOilDrainTankVolume")]
        public double LubOilDrainTankVolume { get; set; }
        [XmlAttribute("SludgeOilTankVolume")]
        public double SludgeOilTankVolume { get; set; }
        [XmlAttribute("DailyMdoTankSpecVolume")]
        public double DailyMdoTankSpecVolume { get; set; }
        [XmlAttribute("DailyHfoTankSpecVolume")]
        public double DailyHfoTankSpecVolume { get; set; }
        [XmlAttribute("FuelOilMixingUnit")]
        public double FuelOilMixingUnit { get; set; }
    }
}
