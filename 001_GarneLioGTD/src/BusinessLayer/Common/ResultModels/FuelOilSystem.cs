/*
 * Result models describing a fuel oil system for XML serialization. FuelOilSystem gathers the
 * feed, booster, supply and treatment circuits, a fuel oil specification and a list of values
 * taken from the service tank. FeedCircuit carries the fuel types plus settling tank, service tank
 * and feed pump entries. Each reference property starts null, and XmlSerializer writes no element
 * for a null member until a value is assigned.
 */
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.DataObjects;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class FeedCircuit : SimpleEntities.NameProp
    {
        private string strFuelTypes;
        private ValueWithUnitWithNameWithRemark associatedSettlingTank    ;
        private ValueWithUnitWithNameWithRemark associatedServiceTank    ;
        private ValueWithUnitWithName associatedFeedPump;
        //---Properties
        [XmlAttribute]
        public string FuelTypes { get; set; }
        public ValueWithUnitWithNameWithRemark SettlingTank { get; set; } = null;

        public ValueWithUnitWithNameWithRemark ServiceTank { get; set; } = null;

        public ValueWithUnitWithName FeedPump { get; set; } = null;
    }

    public class FuelOilSystem
    {
        private FeedCircuit feedCircuit;
        private BoosterCircuit boosterCircuit;
        private FeedCircuit supplyCircuit;
        private TreatmentCircuit treatmentCircuit;
        private FuelOilSpecification fuelOilSpecification;
        private List<ValueWithUnit> fromServiceTank;
        //---Properties
        public FeedCircuit FeedCircuit { get; set; } = null;
        public BoosterCircuit BoosterCircuit { get; set; } = null;
        /// <summary>
        /// The supply circuit reuses the FeedCircuit shape, so it serializes with the same fuel
        /// types attribute and tank and pump elements as the feed circuit.
        /// </summary>
        public FeedCircuit SupplyCircuit { get; set; } = null;
        public TreatmentCircuit TreatmentCircuit { get; set; } = null;
        public FuelOilSpecification FuelOilSpecification { get; set; } = null;

        /// <summary>
        /// Each list item becomes its own repeated FromServiceTank element directly inside
        /// FuelOilSystem, with no wrapping list element, and a null list writes nothing.
        /// </summary>
        [XmlElement("FromServiceTank", Type = typeof(ValueWithUnit))]
        public List<ValueWithUnit> FromServiceTank { get; set; } = null;
    }
}
