namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// The load of a reference: full load on the rating field or a part load.
    /// </summary>
    public enum LoadType
    {
        FullLoad,
        PartLoad
    }

    /// <summary>
    /// The category of a reference load: a rating point or a service point.
    /// </summary>
    public enum LoadCategory
    {
        Rating,
        Service
    }
}
