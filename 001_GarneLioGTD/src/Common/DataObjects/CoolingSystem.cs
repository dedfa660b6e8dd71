/*
 * Describes one engine cooling-water arrangement: its identity, a diagram name and description,
 * flags for fresh-water cooling and for separate HT and liner circuits, the number of SAC stages
 * and the key water temperatures. XmlSerializer fills it through the parameterless constructor and
 * the attribute-mapped properties. Clone yields an editable copy. Equality and hashing rest on Id
 * alone, so two systems with the same Id count as the same system in comparisons and hashed
 * collections.
 */
using System;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [XmlRoot("CoolingSystem")]
    public class CoolingSystem : ICloneable, IAuxiliarySystem
    {
        #region Private Members 

        private int id;

        private string systemDiagramName;

        private string fullDescription;

        private bool  freshWaterCooled;

        private bool  separateHt;

        private bool  separateLinerCooling;

        /// <summary>
        /// The stage count has no range check, so XML can supply any int, including zero or a
        /// negative number.
        /// </summary>
        private int sacStages;

        private double cylinderWaterOutletTemperature;

        private double cylinderWaterOutletTemperatureRef;

        private double cylinderWaterInletTemperature;

        private double seaWaterTemperatureDifference;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an empty cooling system, filled from XML or by the caller.
        /// </summary>
        public CoolingSystem()
        {
        }

        #endregion

        #region Public Members 

        [XmlAttribute("Id")]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// The XML name DiagramName differs from the property name, and SeparateHt maps to
        /// SeparateHT. Existing files depend on these attribute strings, not on the C# names.
        /// </summary>
        [XmlAttribute("DiagramName")]
        public string SystemDiagramName
        {
            get { return systemDiagramName; }
            set { systemDiagramName = value; }
        }

        [XmlAttribute("FullDescription")]
        public string FullDescription
        {
            get { return fullDescription; }
            set { fullDescription = value; }
        }

        [XmlAttribute("FreshWaterCooled")]
        public bool FreshWaterCooled
        {
            get { return freshWaterCooled; }
            set { freshWaterCooled = value; }
        }

        [XmlAttribute("SeparateHT")]
        public bool SeparateHt
        {
            get { return separateHt; }
            set { separateHt = value; }
        }

        [XmlAttribute("SeparateLinerCooling")]
        public bool SeparateLinerCooling
        {
            get { return separateLinerCooling; }
            set { separateLinerCooling = value; }
        }

        [XmlAttribute("SacStages")]
        public int SacStages
        {
            get { return sacStages; }
            set { sacStages = value; }
        }

        [XmlAttribute("CylinderWaterOutletTemperature")]
        public double CylinderWaterOutletTemperature
        {
            get { return cylinderWaterOutletTemperature; }
            set { cylinderWaterOutletTemperature = value; }
        }

        [XmlAttribute("CylinderWaterOutletTemperatureRef")]
        public double CylinderWaterOutletTemperatureRef
        {
            get { return cylinderWaterOutletTemperatureRef; }
            set { cylinderWaterOutletTemperatureRef = value; }
        }

        [XmlAttribute("CylinderWaterInletTemperature")]
        public double CylinderWaterInletTemperature
        {
            get { return cylinderWaterInletTemperature; }
            set { cylinderWaterInletTemperature = value; }
        }

        [XmlAttribute("SeaWaterTemperatureDifference")]
        public double SeaWaterTemperatureDifference
        {
            get { return seaWaterTemperatureDifference; }
            set { seaWaterTemperatureDifference = value; }
        }

        #endregion

        #region Default Implementation

        #region ICloneable Implementation

        /// <inheritdoc />
        public object Clone()
        {
            // Every member is a value type or a string, so the clone shares no mutable state.
            // Because it has the same Id, it is also Equal to the original.
            CoolingSystem coolingSystem = new CoolingSystem
            {
                Id = this.Id,
                SystemDiagramName = this.SystemDiagramName,
                FullDescription = this.FullDescription,
                FreshWaterCooled = this.FreshWaterCooled,
                SeparateHt = this.SeparateHt,
                SeparateLinerCooling = this.SeparateLinerCooling,
                SacStages = this.SacStages,
                CylinderWaterOutletTemperature = this.CylinderWaterOutletTemperature,
                CylinderWaterOutletTemperatureRef = this.CylinderWaterOutletTemperatureRef,
                CylinderWaterInletTemperature = this.CylinderWaterInletTemperature,
                SeaWaterTemperatureDifference = this.SeaWaterTemperatureDifference
            };

            return coolingSystem;
        }

        #endregion

        #region Override of Object

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // obj as CoolingSystem yields null for any other type, and the typed overload turns
            // that into false. Because the argument's static type is CoolingSystem, the call binds
            // to that overload rather than recursing here.
            return (!ReferenceEquals(obj, null)) && Equals(obj as CoolingSystem);
        }

        public bool Equals(CoolingSystem coolingSystem)
        {
            if (ReferenceEquals(coolingSystem, null))
                return false;

            if (ReferenceEquals(this, coolingSystem))
                return true;

            // Only Id decides equality, so two systems with Id 3 but different temperatures or
            // descriptions are equal.
            return Id == coolingSystem.Id;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Hashes Id to stay consistent with Equals. Changing the Id of an instance already
            // held in a HashSet, or used as a dictionary key, leaves it stored under its old hash.
            return Id.GetHashCode();
        }

        #endregion

        #endregion
    }
}
