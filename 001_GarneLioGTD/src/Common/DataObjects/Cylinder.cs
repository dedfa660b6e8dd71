/*
 * Holds per-cylinder data for XML. The number, heat radiation, turning gear capacity, lube oil
 * separator flow rate and product status are stored as attributes, and the tank capacities,
 * dimensions and starting air as nested elements. There are no clone or equality members, so
 * copies share the nested objects and comparisons use reference equality.
 */
using GarneLio.GTD.Common.Enums;
using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [XmlRoot("Cylinder")]
    public class Cylinder
    {
        #region Private Members

        private int number;

        private double heatRadiation;

        private double turningGearCapacity;

        private double luboilSeparatorFlowrate;

        private ProductStatus status;

        private TankCapacity tankCapacity;

        private Dimension dimension;

        private StartingAir startingAir;

        #endregion

        #region Public Members

        [XmlAttribute("Number")]
        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        [XmlAttribute("HeatRadiation")]
        public double HeatRadiation
        {
            get { return heatRadiation; }
            set { heatRadiation = value; }
        }

        [XmlAttribute("TurningGearCapacity")]
        public double TurningGearCapacity
        {
            get { return turningGearCapacity; }
            set { turningGearCapacity = value; }
        }

        [XmlAttribute("LubOilSeparatorFlowrate")]
        public double LubOilSeparatorFlowrate
        {
            get { return luboilSeparatorFlowrate; }
            set { luboilSeparatorFlowrate = value; }
        }

        /// <summary>
        /// Status is written as the name of the ProductStatus member, so renaming an enum member
        /// stops existing files from reading back.
        /// </summary>
        [XmlAttribute("Status")]
        public ProductStatus ProductStatus
        {
            get { return status; }
            set { status = value; }
        }

        [XmlElement("TankCapacity")]
        public TankCapacity TankCapacity
        {
            get { return tankCapacity; }
            set { tankCapacity = value; }
        }

        [XmlElement("Dimension")]
        public Dimension Dimension
        {
            get { return dimension; }
            set { dimension = value; }
        }

        /// <summary>
        /// The element is named StartingAirs although it holds one StartingAir. A null nested
        /// object is left out of the XML and reads back as null.
        /// </summary>
        [XmlElement("StartingAirs")]
        public StartingAir StartingAir
        {
            get { return startingAir; }
            set { startingAir = value; }
        }
        #endregion
    }
}
