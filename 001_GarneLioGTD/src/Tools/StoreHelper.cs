namespace GarneLio.GTD.Tools
{
  using System.Windows;
  using SpreadsheetLight;

  /// <summary>
  /// Finds texts in a worksheet and writes values in their place.
  /// </summary>
  public static class StoreHelper
  {
    /// <summary>
    /// Tries to find the position (X = row, Y = column) of the value, searching from the start position down to the maximum row.
    /// </summary>
    /// <param name="document">The document to search in.</param>
    /// <param name="value">The string value to find.</param>
    /// <param name="startPosition">The worksheet position to start the search from.</param>
    /// <param name="maxRows">The last row to search.</param>
    /// <param name="position">The found position.</param>
    /// <returns>Success or not.</returns>
    public static bool TryFindValuePosition(SLDocument document, string value, Point startPosition, int maxRows, out Point position)
    {
      var endPosition = new Point(maxRows, document.GetWorksheetStatistics().EndColumnIndex);

      return BaseSheetController.FindValuePositionInRange(document, value, startPosition, endPosition, out position);
    }

    /// <summary>
    /// Searches for the position of the text and writes the number in that position.
    /// </summary>
    /// <returns>True if the text was found and the number written.</returns>
    public static bool TryFindValuePositionAndInsertNumber(SLDocument document, string value, double insertValue, Point startPosition, int maxRows, out Point position)
    {
      return TryFindValuePosition(document, value, startPosition, maxRows, out position)
        && document.SetCellValue((int)position.X, (int)position.Y, insertValue);
    }

    /// <summary>
    /// Searches for the position of the text and writes the text in that position.
    /// </summary>
    /// <returns>True if the text was found and the new text written.</returns>
    public static bool TryFindValuePositionAndInsertText(SLDocument document, string value, string insertValue, Point startPosition, int maxRows, out Point position)
    {
      return TryFindValuePosition(document, value, startPosition, maxRows, out position)
        && document.SetCellValue((int)position.X, (int)position.Y, insertValue);
    }
  }
}
