namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// Whether performance data are reference data or mechanical data.
    /// </summary>
    public enum PerformanceBasis
    {
        Reference,
        Mechanical
    }
}
