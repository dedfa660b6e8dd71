namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.Display
{
    /// <summary>
    /// How the range of an X axis is found.
    /// </summary>
    public enum XAxisRangeType
    {
        /// <summary>Widened to the results.</summary>
        Dynamic,

        /// <summary>Preset.</summary>
        Fixed
    }

    /// <summary>
    /// How the range of a Y axis is found.
    /// </summary>
    public enum YAxisRangeType
    {
        /// <summary>Widened to the results.</summary>
        Dynamic,

        /// <summary>Preset.</summary>
        Fixed
    }
}
