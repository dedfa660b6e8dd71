namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// The model of the performance data of an engine mode.
    /// </summary>
    public enum ModelType
    {
        Standard,
        SpecialTc
    }
}
