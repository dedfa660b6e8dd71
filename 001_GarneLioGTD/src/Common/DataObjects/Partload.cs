namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// One part load of a part load list.
    /// </summary>
    public class Partload
    {
        /// <summary>
        /// The load in percent of the rating.
        /// </summary>
        public double LoadPercentage { get; set; }
    }
}
