/*
 * A four-column BaseTable with default left-aligned, unstriped columns.
 */
namespace GarneLio.GTD.PresentationLayer.ResultTables
{
  public class PumpTable : BaseTable
  {
    public PumpTable() : base(4)
    {
    }
  }
}
