using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Data Object to hold remainder values
    /// </summary>
    [Serializable]
    [XmlRoot("Remainder")]
    public class Remainder
    {
        #region Properties

        /// <summary>
        /// Gets or sets the Remaining Heat in the Part load value
        /// </summary>
        [XmlAttribute("PartLoad")]
        public double PartLoad { get; set; }

        /// <summary>
        /// Gets or sets the remaining heat in the Jacket Cooling water flow.
        /// </summary>
        [XmlAttribute("JacketHeat")]
        public double JacketHeat { get; set; }

        /// <summary>
        /// Gets or sets the remaining heat in the Piston Cooling water flow.
        /// </summary>
        [XmlAttribute("PistonHeat")]
        public double PistonHeat { get; set; }
        /// <summary>
        /// Gets or sets the remaining heat in the bearing cooling water flow.
        /// </summary>
        [XmlAttribute("BearingHeat")]
        public double BearingHeat { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Remainder"/> class.
        /// </summary>
        public Remainder()
        {
        }
        #endregion

    }
}
