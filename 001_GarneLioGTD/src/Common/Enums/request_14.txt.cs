namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// None is value 0, the default for an unset condition.
    /// </summary>
    public enum ConditionType
    {
        None,

        Reference,

        Iso,

        Iso25,

        Design,

        Winter,

        Custom,
        
        Tropical,

        Specified,

        Specified2
    }
}
