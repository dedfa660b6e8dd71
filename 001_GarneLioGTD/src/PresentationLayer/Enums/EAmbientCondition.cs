namespace GarneLio.GTD.ShipDataAccess.Enums
{
    /// <summary>
    /// The entries of a condition view that a change can concern besides its values.
    /// </summary>
    public enum EAmbientCondition
    {
        ConditionName,

        ConditionCount
    }
}
