namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// Defines the different engines systems.
    /// </summary>
    public enum EgrSystemType
    {
        /// <summary>
        /// Short route EGR.
        /// </summary>
        ShortRoute,
        
        /// <summary>
        /// Long route cold EGR.
        /// </summary>
        LongRouteCold,

        /// <summary>
        /// Long route hot EGR.
        /// </summary>
        LongRouteHot,
    }
}
