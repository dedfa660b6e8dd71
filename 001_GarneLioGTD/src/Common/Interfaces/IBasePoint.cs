namespace GarneLio.GTD.Common.Interfaces
{
    /// <summary>
    /// Basic interface of engine power settings.
    /// </summary>
    public interface IBasePoint
    {
        /// <summary>
        /// Npoint.
        /// </summary>
        int Number { get; set; }

        /// <summary>
        /// Speed.
        /// </summary>
        double Speed { get; set; }

        /// <summary>
        /// Power
        /// </summary>
        double Power { get; set; }
    }
}
