using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// The fuel a selected engine is computed for.
    /// </summary>
    public class CompatibilityFuel
    {
        /// <summary>
        /// Gets or sets the fuel type.
        /// </summary>
        public FuelType Fuel { get; set; }
    }
}
