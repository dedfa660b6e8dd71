namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// The values an ambient condition holds, one per kind.
    /// </summary>
    public enum ConditionTypes
    {
        AirRelativeHumidity,

        AirTemperatureBeforeCompressor,

        AirTemperatureInEngineRoom,

        ExhaustGasPressure,

        WaterTemperatureBeforeSac
    }
}
