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

        /// <summary>
        /// What the point stands for in the rating field.
        /// </summary>
        GarneLio.GTD.Common.Enums.RatingFieldPointType PointType { get; set; }

        /// <summary>
        /// The constant speed rating of the rating field line the point lies on.
        /// </summary>
        double Csr { get; set; }

        /// <summary>
        /// The rating field line (row) the point belongs to.
        /// </summary>
        int RatingFieldId { get; set; }

        object Clone();
    }
}
