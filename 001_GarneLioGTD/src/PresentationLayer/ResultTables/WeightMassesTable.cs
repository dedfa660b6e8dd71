namespace GarneLio.GTD.PresentationLayer.ResultTables
{
    /// <summary>
    /// Declares no members of its own; all behaviour comes from BaseTable.
    /// </summary>
    public class WeightMassesTable : BaseTable
    {
    }
}
