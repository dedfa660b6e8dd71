/*
 * A three-column BaseTable that uses default left alignment and unstriped rows.
 */
namespace GarneLio.GTD.PresentationLayer.ResultTables
{
  public class EngineRoomVentilationTable : BaseTable
  {
    public EngineRoomVentilationTable() : base(3)
    {
    }
  }
}
