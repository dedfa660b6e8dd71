/*
 * Describes one lubricating oil system as flat flows, temperatures, pressures and flags, each
 * stored as an XML attribute. A system is either read from XML through the empty constructor or
 * built from a LubricatingOilSystemType by copying every writable property of the type's template
 * system through reflection. Identity rests on Id alone, since Equals and GetHashCode ignore every
 * other value. Two XmlIgnore aliases expose the damper and crosshead pump flags under other names
 * while writing the same underlying properties.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [XmlRoot("LubricatingOilSystem")]
    public class LubricatingOilSystem : ICloneable, IAuxiliarySystem
    {
        [XmlAttribute("Id")]
        public int Id
        { get; set; }

        [XmlAttribute("FullDescription")]
        public string FullDescription { get; set; }

        [XmlAttribute("InclusiveTc")]
        public bool InclusiveTc { get; set; }

        [XmlAttribute("InclusiveCrPump")]
        public bool InclusiveCrPump { get; set; }

        [XmlAttribute("LowPressureOilFlowBasic")]
        public double LowPressureOilFlowBasic { get; set; }

        [XmlAttribute("LowPressureOilFlowBearing")]
        public double LowPressureOilFlowBearing { get; set; }

        [XmlAttribute("OilFlowCrosshead")]
        public double OilFlowCrosshead { get; set; }

        [XmlAttribute("LowPressureOilFlowPiston")]
        public double LowPressureOilFlowPiston { get; set; }

        [XmlAttribute("LowPressureOilFlowCamshaft")]
        public double LowPressureOilFlowCamshaft { get; set; }

        [XmlAttribute("TemperatureBeforeSeparator")]
        public double TemperatureBeforeSeparator { get; set; }

        [XmlAttribute("PressureBeforeCrosshead")]
        public double PressureBeforeCrosshead { get; set; }

        [XmlAttribute("OilTemperatureBeforeEngine")]
        public double OilTemperatureBeforeEngine { get; set; }

        [XmlAttribute("OilTemperatureBeforeEngineRef")]
        public double OilTemperatureBeforeEngineRef { get; set; }

        [XmlAttribute("OilPressureBeforeEngine")]
        public double OilPressureBeforeEngine { get; set; }

        [XmlAttribute("SystemPressureLosses")]
        public double SystemPressureLosses { get; set; }

        [XmlAttribute("FilterFlushingFlow")]
        public double FilterFlushingFlow { get; set; }

        [XmlAttribute("InclusiveTorsVibDamper")]
        public bool InclusiveTorsVibDamper { get; set; }

        [XmlAttribute("TorsVibDamperFlow")]
        public double TorsVibDamperFlow { get; set; }

        [XmlAttribute("TorsVibDamperHeat")]
        public double TorsVibDamperHeat { get; set; }

        /// <summary>
        /// Creates an empty lubricating oil system, filled from XML or by the caller.
        /// </summary>
        public LubricatingOilSystem()
        {
        }

        public object Clone()
        {
            // The copy is shallow: LubricatingOilSystemType is not reassigned, so the copy refers
            // to the same type object as the original, and FullDescription shares the same
            // immutable string.
            LubricatingOilSystem copy = (LubricatingOilSystem)this.MemberwiseClone();
            copy.Id = this.Id;
            copy.FullDescription = this.FullDescription;
            copy.InclusiveTc = this.InclusiveTc;
            copy.InclusiveCrPump = this.InclusiveCrPump;
            copy.LowPressureOilFlowBasic = this.LowPressureOilFlowBasic;
            copy.LowPressureOilFlowBearing = this.LowPressureOilFlowBearing;
            copy.OilFlowCrosshead = this.OilFlowCrosshead;
            copy.LowPressureOilFlowPiston = this.LowPressureOilFlowPiston;
            copy.LowPressureOilFlowCamshaft = this.LowPressureOilFlowCamshaft;
            copy.TemperatureBeforeSeparator = this.TemperatureBeforeSeparator;
            copy.PressureBeforeCrosshead = this.PressureBeforeCrosshead;
            copy.OilTemperatureBeforeEngine = this.OilTemperatureBeforeEngine;
            copy.OilTemperatureBeforeEngineRef = this.OilTemperatureBeforeEngineRef;
            copy.OilPressureBeforeEngine = this.OilPressureBeforeEngine;
            copy.SystemPressureLosses = this.SystemPressureLosses;
            copy.FilterFlushingFlow = this.FilterFlushingFlow;
            copy.InclusiveTorsVibDamper = this.InclusiveTorsVibDamper;
            copy.TorsVibDamperFlow = this.TorsVibDamperFlow;
            copy.TorsVibDamperHeat = this.TorsVibDamperHeat;

            return copy;
        }

        public override bool Equals(object obj)
        {
            // Anything that is not a LubricatingOilSystem, null included, is unequal; otherwise
            // the typed overload decides by Id.
            if ((obj == null) || !(obj is LubricatingOilSystem))
            {
                return false;
            }

            LubricatingOilSystem lubricatingOilSystem = (LubricatingOilSystem)obj;
            return Equals(lubricatingOilSystem);
        }

        public override int GetHashCode()
        {
            // Hashing Id alone keeps the hash consistent with Equals: two systems with Id 3 but
            // different flows are equal and both hash to 3, so a dictionary treats them as one
            // key.
            return (int)(this.Id);
        }

        public bool Equals(LubricatingOilSystem lubricatingOilSystem)
        {
            // Only Id is compared; a null argument gives false rather than throwing.
            if (lubricatingOilSystem == null) return false;
            return (this.Id.Equals(lubricatingOilSystem.Id));
        }

        /// <summary>
        /// A system of the given type, with the values of the type's system.
        /// </summary>
        public LubricatingOilSystem(LubricatingOilSystemType lubricatingOilSystemType)
        {
            // Both the type and its LubricatingOilSystem must be non-null, or reading the first
            // property throws. Every public writable property is copied, the XmlIgnore ones
            // included; the aliases write the same flags as InclusiveTorsVibDamper and
            // InclusiveCrPump but read them from the same template, so the result agrees whatever
            // order the properties come in.
            foreach (var property in typeof(LubricatingOilSystem).GetProperties().Where(property => property.CanWrite))
            {
                property.SetValue(this, property.GetValue(lubricatingOilSystemType.LubricatingOilSystem));
            }

            // Must follow the loop, which also copied the template's own LubricatingOilSystemType;
            // setting it afterwards makes the new system point to the type it was made from.
            this.LubricatingOilSystemType = lubricatingOilSystemType;
        }

        /// <summary>
        /// The type the system was made from; null for a system read from the engine data.
        /// </summary>
        [XmlIgnore]
        public LubricatingOilSystemType LubricatingOilSystemType { get; set; }

        /// <summary>
        /// The torsional vibration damper flag, as the special output names it.
        /// </summary>
        [XmlIgnore]
        public bool TorsionalVibrationDamperF1
        {
            // Both accessors go straight to InclusiveTorsVibDamper, so XML holds only that
            // attribute and either name reads the same value.
            get { return this.InclusiveTorsVibDamper; }
            set { this.InclusiveTorsVibDamper = value; }
        }

        /// <summary>
        /// The crosshead pump flag, as the special output names it.
        /// </summary>
        [XmlIgnore]
        public bool CrossheadCoolingLubOilF1
        {
            // Same pattern for InclusiveCrPump; the alias adds no state of its own.
            get { return this.InclusiveCrPump; }
            set { this.InclusiveCrPump = value; }
        }
    }
}
