namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// The exhaust gas arrangement of an engine the performance data apply to.
    /// </summary>
    public enum EngineArrangement
    {
        Standard,
        Egr,
        HpScr,
        LpScr
    }
}
