/*
 * Groups a lubrication oil system's figures for XML output: a diagram, a Loc value with a
 * disclaimer, values for each component, and turbocharger lube oil data. Lists marked XmlElement
 * are written as repeated elements named after the property, not inside a container element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class LubricationOilSystem
    {
        public Diagrams.LubricationOilSystemDiagram Diagram { get; set; }

        public SimpleEntities.ValueWithUnitWithDisclaimer Loc { get; set; }

        /// <summary>
        /// Each entry becomes its own LocIn element, and an empty list writes none.
        /// </summary>
        [XmlElement(Type = typeof(ValueWithUnit), ElementName = "LocIn")]
        public List<ValueWithUnit> LocIn { get; set; }
        public ValueWithUnit LocOut { get; set; }
        public ValueWithUnit LocBypass { get; set; }
        [XmlElement(Type = typeof(ValueWithUnit), ElementName = "SteamTrap")]
        public List<ValueWithUnit> SteamTrap { get; set; }
        public ValueWithUnit Engine { get; set; }
        public ValueWithUnit DrainTank { get; set; }
        [XmlElement(Type = typeof(ValueWithUnit), ElementName = "Heater")]
        public List<ValueWithUnit> Heater { get; set; }
        public ValueWithUnit PumpHeaterSepar { get; set; }
        [XmlElement(Type = typeof(ValueWithUnit), ElementName = "PumpDrainTank")]
        public List<ValueWithUnit> PumpDrainTank { get; set; }
        public ValueWithUnit PumpToEngine { get; set; }
        public ValueWithUnit BypassToEngine { get; set; }
        public ValueWithUnit SystemPessureLosses { get; set; }
        public string TurboChargerText { get; set; }
        public ValueWithUnit TcLubeOilCoolerHeat { get; set; }
        public ValueWithUnit TcLubeOilVolumeFlow { get; set; }
        public ValueWithUnit TcLubeOilInletTemperature { get; set; }
        public ValueWithUnit TcLubeOilInletPressure { get; set; }
        /// <summary>
        /// The getter always returns true and the setter discards any value. The empty setter keeps
        /// the property public and read/write, which XmlSerializer needs before it will write it.
        /// </summary>
        public bool TcIncludedInLubOilSys { get { return true; } set { } }
        public string TcOilGrade { get; set; }
    }
}
