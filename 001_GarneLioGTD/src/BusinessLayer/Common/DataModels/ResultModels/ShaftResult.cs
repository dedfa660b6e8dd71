/*
 * Serializable result record that holds the power both as the SI base Value and as the raw kW
 * Power, alongside the gas figures. The full constructor fills everything at once, while the empty
 * constructor lets XmlSerializer build the object and then set each attribute property in turn.
 */
using System;
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.Units;

namespace GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels
{
    /// <summary>
    /// The shaft power of a turbine (Power in kW, the value in SI like every ValueWithUnit) with the
    /// gas state that drives it.
    /// </summary>
    [Serializable]
    public class ShaftResult : ValueWithUnitWithDisclaimer
    {
        [XmlAttribute]
        public double Power { get; set; }

        [XmlAttribute]
        public double VolumeFlow { get; set; }

        [XmlAttribute]
        public double Temperature { get; set; }

        [XmlAttribute]
        public double Pressure { get; set; }

        [XmlAttribute]
        public double Cv { get; set; }

        [XmlAttribute]
        public double StackLossPower { get; set; }

        [XmlAttribute]
        public double Efficiency { get; set; }

        /// <summary>
        /// XmlSerializer needs this constructor: it creates the object empty and then sets each
        /// XmlAttribute property, so any member left unset stays 0.
        /// </summary>
        public ShaftResult()
        {
        }

        public ShaftResult(double power, double volumeFlow, double temperature, double pressure, double cv, double stackLossPower, double efficiency)
        {
            // Value takes the converter's SI form of the power, while Power keeps the number
            // exactly as passed in kW.
            this.Value = Converter.ConvertToSi(UnitsOfMeasure.Kilowatt, power);
            this.Unit = UnitsOfMeasure.Kilowatt;
            this.Power = power;
            this.VolumeFlow = volumeFlow;
            this.Temperature = temperature;
            this.Pressure = pressure;
            this.Cv = cv;
            this.StackLossPower = stackLossPower;
            this.Efficiency = efficiency;
        }
    }
}
