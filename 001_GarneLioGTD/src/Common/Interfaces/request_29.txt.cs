namespace GarneLio.GTD.Common.Interfaces
{
    /// <summary>
    /// Adds a Name to the Number, Speed and Power of IBasePoint.
    /// </summary>
    public interface IRatingFieldPoint : IBasePoint
    {
        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; set; }
    }
}
