namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// Defines the different fuel types.
    /// </summary>
    public enum FuelType
    {
        /// <summary>
        /// Missing fuel type.
        /// </summary>
        MissingType,

        /// <summary>
        /// Diesel fuel.
        /// </summary>
        Diesel,

        /// <summary>
        /// Dual fuel HFO.
        /// </summary>
        DualFuel1,

        /// <summary>
        /// Dual fuel MDO.
        /// </summary>
        DualFuel2,

        /// <summary>
        /// Dual fuel Advanced mode.
        /// </summary>
        DualFuelA,

        /// <summary>
        /// Dual fuel Multi fuel mode.
        /// </summary>
        DualFuelM,
        /// <summary>
        /// Heavy fuel oil.
        /// </summary>
        HFO,
        /// <summary>
        /// Low sulphur fuel oil.
        /// </summary>
        LSFO,
        /// <summary>
        /// Marine diesel oil.
        /// </summary>
        MDO,
        /// <summary>
        /// Marine gas oil.
        /// </summary>
        MGO,
        /// <summary>
        /// Engines of one selection entry with different fuel types.
        /// </summary>
        Mixed,
        /// <summary>
        /// High-pressure gas injection.
        /// </summary>
        HighPressureGas,
        /// <summary>
        /// Gas.
        /// </summary>
        Gas,
    }
}
