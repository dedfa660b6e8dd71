namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Whether an engine has a piece of equipment: not at all, as an option or as standard.
    /// </summary>
    public enum TriState
    {
        None,
        Optional,
        Standard
    }

    /// <summary>
    /// A type of lubricating oil system an engine offers. A new system of the type starts as a copy
    /// of the type's system.
    /// </summary>
    public class LubricatingOilSystemType
    {
        /// <summary>
        /// The system of this type.
        /// </summary>
        public LubricatingOilSystem LubricatingOilSystem { get; set; }

        /// <summary>
        /// Whether the type has a gland oil system. Without one a system of the type keeps the
        /// crosshead cooling flag; with one, the torsional vibration damper flag.
        /// </summary>
        public TriState GlandOilSystem { get; set; }

        /// <summary>
        /// Whether the type is meant for an engine with its own lubricating oil consumption.
        /// </summary>
        public bool OilConsumptionOwn { get; set; }
    }
}
