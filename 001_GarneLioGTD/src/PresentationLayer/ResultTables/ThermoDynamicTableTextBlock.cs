using System.Windows.Controls;

namespace GarneLio.GTD.PresentationLayer.ResultTables
{
  /// <summary>
  /// Text of one table cell; IsChild marks the text of a column header.
  /// </summary>
  public class ThermoDynamicTableTextBlock : TextBlock
  {
    public bool IsChild { get; set; }
  }
}
