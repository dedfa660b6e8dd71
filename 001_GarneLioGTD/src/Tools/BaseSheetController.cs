namespace GarneLio.GTD.Tools
{
  using System;
  using System.Windows;
  using SpreadsheetLight;
  using GarneLio.GTD.Common.DataObjects;
  using GarneLio.GTD.Common.Units;

  /// <summary>
  /// Base class for all controllers that should create the output sheet.
  /// </summary>
  public class BaseSheetController
  {
    private SLDocument slDocument;
    private int maxNumberOfRows;
    private int maxNumberOfColumns;

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseSheetController"/> class.
    /// </summary>
    /// <param name="slDocument">The document to create the sheet on.</param>
    /// <param name="worksheetName">The name of the sheet.</param>
    /// <param name="maxNumberOfRows">The maximum number of rows for the sheet.</param>
    /// <param name="maxNumberOfColumns">The maximum number of columns for the sheet.</param>
    protected BaseSheetController(SLDocument slDocument, string worksheetName, int maxNumberOfRows, int maxNumberOfColumns)
    {
      // set the values
      this.SlDocument = slDocument;
      this.MaxNumberOfRows = maxNumberOfRows;
      this.MaxNumberOfColumns = maxNumberOfColumns;
    }

    /// <summary> 
    /// Gets or sets the SL document. 
    /// </summary> 
    /// <value> 
    /// The SL document. 
    /// </value> 
    protected SLDocument SlDocument
    {
      get => this.slDocument;
      set => this.slDocument = value;
    }

    /// <summary>
    /// Gets or sets the maximum number of rows.
    /// </summary>
    /// <value>
    /// The maximum number of rows.
    /// </value>
    protected int MaxNumberOfRows
    {
      get => this.maxNumberOfRows;
      set => this.maxNumberOfRows = value;
    }

    /// <summary> 
    /// Gets or sets the maximum number of columns. 
    /// </summary> 
    /// <value> 
    /// The maximum number of columns. 
    /// </value> 
    protected int MaxNumberOfColumns
    {
      get => this.maxNumberOfColumns;
      set => this.maxNumberOfColumns = value;
    }

    /// <summary>
    /// Saves the workbook.
    /// </summary>
    /// <param name="fileLocation">The location of the file to save to.</param>
    public void SaveFile(string fileLocation)
    {
      this.SlDocument.SaveAs(fileLocation);
    }

    /// <summary> 
    /// Tries to find the position of the value in the worksheet. 
    /// </summary> 
    /// <param name="value">The string value to find.</param> 
    /// <param name="position">The position of the text.</param> 
    /// <returns>Success or not.</returns> 
    protected bool TryFindValuePosition(string value, out Point position)
    {
      // The search starts at the first row and column, and MaxNumberOfRows is passed as the row
      // limit.
      bool success = StoreHelper.TryFindValuePosition(this.slDocument, value, new Point(1, 1), this.MaxNumberOfRows, out position);

      return success;
    }

    /// <summary>
    /// Tries to find the position of the value in the worksheet from the set start position.
    /// </summary>
    /// <param name="value">The string value to find.</param>
    /// <param name="startPosition">The worksheet position to start the search from.</param>
    /// <param name="position">The found position.</param>
    /// <returns>Success or not.</returns>
    protected bool TryFindValuePosition(string value, Point startPosition, out Point position)
    {
      // Same as the overload above, but starts at the given position instead of the first cell.
      bool success = StoreHelper.TryFindValuePosition(this.slDocument, value, startPosition, this.MaxNumberOfRows, out position);

      return success;
    }

    /// <summary>
    /// Searches for the position of text, inserts the value in that position and gets the position of the inserted value.
    /// </summary>
    /// <param name="value">Text to search for.</param>
    /// <param name="insertValue">The value to insert.</param>
    /// <param name="startPosition">The worksheet position to start the search from.</param>
    /// <param name="position">The found position.</param>
    /// <returns>True if value was inserted successfully else false.</returns>
    protected bool TryFindValuePositionAndInsertNumber(string value, double insertValue, Point startPosition, out Point position)
    {
      // MaxNumberOfRows is passed as the row limit, as in the plain searches.
      var returnStatus = StoreHelper.TryFindValuePositionAndInsertNumber(this.slDocument, value, insertValue, startPosition, this.MaxNumberOfRows, out position);
      return returnStatus;
    }

    /// <summary>
    /// Searches for the position of text, inserts the value in that position and gets the position of the inserted value.
    /// </summary>
    /// <param name="value">Text to search for.</param>
    /// <param name="insertValue">The value to insert.</param>
    /// <param name="startPosition">The worksheet position to start the search from.</param>
    /// <param name="position">The found position.</param>
    /// <returns>True if value was inserted successfully else false.</returns>
    protected bool TryFindValuePositionAndInsertText(string value, string insertValue, Point startPosition, out Point position)
    {
      // MaxNumberOfRows is passed as the row limit, as in the plain searches.
      var returnStatus = StoreHelper.TryFindValuePositionAndInsertText(this.slDocument, value, insertValue, startPosition, this.MaxNumberOfRows, out position);
      return returnStatus;
    }

    /// <summary>
    /// Inserts a number into a specified cell.
    /// </summary>
    /// <param name="value">The double value.</param>
    /// <param name="row">The row.</param>
    /// <param name="column">The column.</param>
    /// <returns>A value indicating whether the value was inserted.</returns>
    protected bool InsertNumber(double value, int row, int column)
    {
      bool retVal = this.slDocument.SetCellValue(row, column, value);

      return retVal;
    }

    /// <summary>
    /// Inserts a ValueWithUnit into the specified cell.
    /// </summary>
    /// <param name="value">The ValueWithUnit.</param>
    /// <param name="targetUnit">The target unit.</param>
    /// <param name="row">The row.</param>
    /// <param name="column">The column.</param>
    /// <returns>A value indicating whether the value was inserted.</returns>
    protected bool InsertNumber(ValueWithUnit value, UnitsOfMeasure targetUnit, int row, int column)
    {
      // The value is converted from its own unit into targetUnit before writing. The cell receives
      // a bare number with no unit text.
      bool retVal = this.slDocument.SetCellValue(row, column, value.ValueInUnit.GetValue(value.Unit, targetUnit));

      return retVal;
    }

    /// <summary>
    /// Inserts number into the specified cell with a specified target unit, rounded to the specified number of digits.
    /// </summary>
    /// <param name="value">The ValueWithUnit.</param>
    /// <param name="targetUnit">The target unit.</param>
    /// <param name="row">The row.</param>
    /// <param name="column">The column.</param>
    /// <param name="digits">The digits to round the number to.</param>
    /// <returns>A value indicating whether the value was inserted.</returns>
    protected bool InsertNumber(ValueWithUnit value, UnitsOfMeasure targetUnit, int row, int column, int digits)
    {
      // Rounding happens after conversion, so digits applies in the target unit. Math.Round rounds
      // midpoints to even by default: 2.5 with 0 digits becomes 2 and 3.5 becomes 4.
      bool retVal = this.slDocument.SetCellValue(row, column, Math.Round(value.ValueInUnit.GetValue(value.Unit, targetUnit), digits));

      return retVal;
    }

    /// <summary>
    /// Inserts a ValueWithUnit into the specified cell.
    /// </summary>
    /// <param name="value">The ValueWithUnit.</param>
    /// <param name="row">The row.</param>
    /// <param name="column">The column.</param>
    /// <returns>A value indicating whether the value was inserted.</returns>
    protected bool InsertNumber(ValueWithUnit value, int row, int column)
    {
      // Converting from Unit to the same Unit writes the value in its stored unit.
      bool retVal = this.slDocument.SetCellValue(row, column, value.ValueInUnit.GetValue(value.Unit, value.Unit));

      return retVal;
    }

    /// <summary> 
    /// Inserts a text into a specified cell. 
    /// </summary> 
    /// <param name="value">The text.</param> 
    /// <param name="row">The row.</param> 
    /// <param name="column">The column.</param> 
    /// <returns>A value indicating whether the text was inserted.</returns> 
    protected bool InsertText(string value, int row, int column)
    {
      bool retVal = this.slDocument.SetCellValue(row, column, value);

      return retVal;
    }

    /// <summary> 
    /// Sets a cell's style. 
    /// </summary> 
    /// <param name="style">The SL style.</param> 
    /// <param name="row">The row.</param> 
    /// <param name="column">The column</param> 
    /// <returns>A value indicating whether the style was set.</returns> 
    protected bool SetCellStyle(SLStyle style, int row, int column)
    {
      var retVal = this.slDocument.SetCellStyle(row, column, style);

      return retVal;
    }

    /// <summary>
    /// Recalculates the formula cell.
    /// </summary>
    /// <param name="row">The row.</param>
    /// <param name="column">The column.</param>
    /// <returns>A value indicating whether the formula was refreshed.</returns>
    protected bool RefreshFormulaCell(int row, int column)
    {
      // Call this after writing the cells a formula reads, so the cell holds the updated result.
      bool retVal = this.slDocument.RecalculateFormulaCell(row, column);

      return retVal;
    }

    /// <summary> 
    /// Clears the rows from start to end. 
    /// </summary> 
    /// <param name="startRowIndex">The row to start clearing from.</param> 
    /// <param name="endRowIndex">The row to end clearing to.</param> 
    /// <returns>A value indicating whether the rows were cleared.</returns> 
    protected bool ClearRows(int startRowIndex, int endRowIndex)
    {
      // Both indices are 1-based worksheet rows, like all SpreadsheetLight row indices.
      bool retVal = this.slDocument.ClearRowContent(startRowIndex, endRowIndex);

      return retVal;
    }

    /// <summary>
    /// Searches the used range of the worksheet for the value, beginning at the start position.
    /// </summary>
    /// <param name="document">The document to search in.</param>
    /// <param name="value">The string value to find.</param>
    /// <param name="startPosition">The worksheet position to start the search from.</param>
    /// <param name="position">The found position.</param>
    /// <returns>Success or not.</returns>
    private static bool FindValuePosition(SLDocument document, string value, Point startPosition, out Point position)
    {
      // The search area comes from the worksheet statistics, so cells past the last used row or
      // column are never searched.
      var statistics = document.GetWorksheetStatistics();
      // X holds the row and Y the column, which is how FindValuePositionInRange reads both points.
      var endPosition = new Point(statistics.EndRowIndex, statistics.EndColumnIndex);

      return FindValuePositionInRange(document, value, startPosition, endPosition, out position);
    }

    /// <summary>
    /// Searches the range between the start and end position for the value.
    /// </summary>
    /// <param name="document">The document to search in.</param>
    /// <param name="value">The string value to find.</param>
    /// <param name="startPosition">The worksheet position to start the search from.</param>
    /// <param name="endPosition">The worksheet position to end the search at.</param>
    /// <param name="position">The found position.</param>
    /// <returns>Success or not.</returns>
    internal static bool FindValuePositionInRange(SLDocument document, string value, Point startPosition, Point endPosition, out Point position)
    {
      // Scans row by row and, within a row, column by column, so the first match in that order
      // wins. Every row restarts at the start column: a start of (3,2) searches only columns 2 and
      // up on rows 3 to the end.
      for (var row = (int)startPosition.X; row <= endPosition.X; row++)
      {
        for (var column = (int)startPosition.Y; column <= endPosition.Y; column++)
        {
          // The comparison is exact and case-sensitive on the cell's string form.
          if (document.GetCellValueAsString(row, column) == value)
          {
            position = new Point(row, column);
            return true;
          }
        }
      }

      // On failure the position is (0,0). That is not a real cell, because SpreadsheetLight rows
      // and columns start at 1.
      position = new Point();
      return false;
    }
  }
}
