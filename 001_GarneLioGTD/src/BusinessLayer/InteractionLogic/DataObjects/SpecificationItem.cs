using System.Collections.Generic;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    /// <summary>
    /// Stores the Specification information. EngineSpecification is Specification Specification and if it is Selected or not.
    /// </summary>
    public class SpecificationItem
    {
        /// <summary>
        /// Gets or sets the engine specification.
        /// </summary>
        public EngineSpecification Specification { get; set; }

        /// <summary>
        /// Gets or sets the enabled specification.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the changeable specification.
        /// </summary>
        public bool Changeable { get; set; }

        /// <summary>
        /// Gets or sets the Unrestricted specification.
        /// </summary>
        public bool Unrestricted { get; set; }

        /// <summary>
        /// Gets or sets the selected specification.
        /// </summary>
        public bool Selected { get; set; }
        /// <summary>
        /// Cylinder counts offered with this specification. This list is not initialised here, so
        /// it stays null until assigned.
        /// </summary>
        public List<int> AvailableCylinder { get; set; }
    }
}
