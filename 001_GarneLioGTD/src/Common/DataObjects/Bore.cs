namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// A bore that can be chosen per cylinder.
    /// </summary>
    public class Bore
    {
    }
}
