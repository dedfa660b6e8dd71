namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// Which point the boiler outlet is specified by: its temperature or the pinch point temperature difference.
    /// </summary>
    public enum BoilerOutletTemperatureSetting
    {
        BoilerOutletTempSettingSpecifyPoint,

        PinchPointTempDiffSettlingSpecifyPoint
    }
}
