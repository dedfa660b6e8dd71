using System.Xml.Serialization;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Units;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities
{
    /// <summary>
    /// Simple class with value and unit, extended by a disclaimer.
    /// </summary>
    /// <seealso cref="GarneLio.GTD.Common.DataObjects.ValueWithUnit" />
    public class ValueWithUnitWithDisclaimer : ValueWithUnit
    {
        /// <summary>
        /// Gets or sets the disclaimer.
        /// </summary>
        /// <value>
        /// The disclaimer.
        /// </value>
        [XmlAttribute]
        public string Disclaimer { get; set; }

        /// <summary>
        /// Gets the value as a ratio (e.g. a load relative to MCR).
        /// </summary>
        [XmlIgnore]
        public double ValueInRatio
        {
            get { return this.ConvertToUnit(UnitsOfMeasure.Ratio); }
        }

        public ValueWithUnitWithDisclaimer()
        {
        }

        /// <summary>
        /// A ratio with its disclaimer, e.g. ("MCR", 0.75) for a load of 75 % MCR.
        /// </summary>
        public ValueWithUnitWithDisclaimer(string disclaimer, double value) : base(value, UnitsOfMeasure.Ratio)
        {
            this.Disclaimer = disclaimer;
        }
    }
}
