namespace GarneLio.GTD.PresentationLayer.ResultTables
{
    /// <summary>
    /// Declares only its column count; all behaviour comes from BaseTable.
    /// </summary>
    public class WeightMassesTable : BaseTable
    {
        public WeightMassesTable() : base(3)
        {
        }
    }
}
