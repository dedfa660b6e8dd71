namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// Defines the different steam turbine types.
    /// </summary>
    public enum SteamTurbineType
    {
        /// <summary>
        /// High pressure turbine.
        /// </summary>
        HighPressure,

        /// <summary>
        /// Low pressure turbine.
        /// </summary>
        LowPressure
    }
}
