/*
 * Data for one table cell: a value with its unit, a visibility flag (ThermoDynamicTable paints
 * cells that are not visible red) and a separation flag.
 */
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.PresentationLayer.ResultTables
{
  public class TableCellData
  {
    public bool Visible { get; set; } = true;

    public ValueWithUnit ValueWithUnit { get; set; }
    public bool Separation { get; set; } = true;
  }
}
