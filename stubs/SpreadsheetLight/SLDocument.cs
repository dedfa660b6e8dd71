// Stand-in for SpreadsheetLight's SLDocument (the library is not served here): only the members
// this program calls, over a ClosedXML workbook. The cell calls work on the selected worksheet.
using System.IO;
using ClosedXML.Excel;

namespace SpreadsheetLight
{
    /// <summary>
    /// An .xlsx workbook; rows and columns count from 1. The bool results tell whether the cell
    /// or rows given exist on a worksheet.
    /// </summary>
    public class SLDocument
    {
        private readonly XLWorkbook workbook;
        private IXLWorksheet selected;

        /// <summary>A new workbook with one empty worksheet, Sheet1.</summary>
        public SLDocument()
        {
            this.workbook = new XLWorkbook();
            this.workbook.AddWorksheet("Sheet1");
        }

        /// <summary>Opens the workbook held in the stream, e.g. a template.</summary>
        public SLDocument(Stream stream)
        {
            this.workbook = new XLWorkbook(stream);
        }

        private IXLWorksheet Sheet => this.selected ?? this.workbook.Worksheet(1);

        /// <summary>Adds a worksheet of that name and selects it; false when the name is taken.</summary>
        public bool AddWorksheet(string worksheetName)
        {
            if (this.workbook.Worksheets.Contains(worksheetName))
            {
                return false;
            }

            this.selected = this.workbook.AddWorksheet(worksheetName);
            return true;
        }

        /// <summary>Selects the worksheet of that name; false when there is none.</summary>
        public bool SelectWorksheet(string worksheetName)
        {
            if (!this.workbook.Worksheets.TryGetWorksheet(worksheetName, out var sheet))
            {
                return false;
            }

            this.selected = sheet;
            return true;
        }

        /// <summary>Renames a worksheet; false when it is missing or the new name is taken.</summary>
        public bool RenameWorksheet(string worksheetName, string newWorksheetName)
        {
            if (!this.workbook.Worksheets.TryGetWorksheet(worksheetName, out var sheet) || this.workbook.Worksheets.Contains(newWorksheetName))
            {
                return false;
            }

            sheet.Name = newWorksheetName;
            return true;
        }

        /// <summary>The header and footer texts of the selected worksheet's printed pages.</summary>
        public SLPageSettings GetPageSettings()
        {
            return new SLPageSettings
            {
                OddHeaderText = this.Sheet.PageSetup.Header.Center.GetText(XLHFOccurrence.OddPages),
                OddFooterText = this.Sheet.PageSetup.Footer.Center.GetText(XLHFOccurrence.OddPages)
            };
        }

        public void SetPageSettings(SLPageSettings pageSettings)
        {
            this.Sheet.PageSetup.Header.Center.Clear();
            this.Sheet.PageSetup.Header.Center.AddText(pageSettings.OddHeaderText, XLHFOccurrence.OddPages);
            this.Sheet.PageSetup.Footer.Center.Clear();
            this.Sheet.PageSetup.Footer.Center.AddText(pageSettings.OddFooterText, XLHFOccurrence.OddPages);
        }

        /// <summary>The number in the cell, or 0 when it holds none.</summary>
        public double GetCellValueAsDouble(int rowIndex, int columnIndex)
        {
            return IsCell(rowIndex, columnIndex) && this.Sheet.Cell(rowIndex, columnIndex).Value.IsNumber ? this.Sheet.Cell(rowIndex, columnIndex).Value.GetNumber() : 0;
        }

        public void SaveAs(string fileName) => this.workbook.SaveAs(fileName);

        public void SaveAs(Stream stream) => this.workbook.SaveAs(stream);

        public bool SetCellValue(int rowIndex, int columnIndex, double data) => this.Set(rowIndex, columnIndex, data);

        public bool SetCellValue(int rowIndex, int columnIndex, string data) => this.Set(rowIndex, columnIndex, data);

        /// <summary>The text of the cell as shown, or "" for an empty or missing cell.</summary>
        public string GetCellValueAsString(int rowIndex, int columnIndex)
        {
            return IsCell(rowIndex, columnIndex) ? this.Sheet.Cell(rowIndex, columnIndex).Value.ToString() : string.Empty;
        }

        /// <summary>SLStyle carries no settings that this program sets, so only the cell is checked.</summary>
        public bool SetCellStyle(int rowIndex, int columnIndex, SLStyle style)
        {
            return IsCell(rowIndex, columnIndex);
        }

        /// <summary>Evaluates the formula of the cell again; false when the cell holds none.</summary>
        public bool RecalculateFormulaCell(int rowIndex, int columnIndex)
        {
            var cell = IsCell(rowIndex, columnIndex) ? this.Sheet.Cell(rowIndex, columnIndex) : null;
            if (cell == null || !cell.HasFormula)
            {
                return false;
            }

            cell.InvalidateFormula();
            _ = cell.Value;
            return true;
        }

        /// <summary>Clears values and formulas of the rows from start to end; formats stay.</summary>
        public bool ClearRowContent(int startRowIndex, int endRowIndex)
        {
            if (!IsCell(startRowIndex, 1) || !IsCell(endRowIndex, 1) || startRowIndex > endRowIndex)
            {
                return false;
            }

            this.Sheet.Rows(startRowIndex, endRowIndex).Clear(XLClearOptions.Contents);
            return true;
        }

        /// <summary>The last used row and column of the worksheet (0 when it is empty).</summary>
        public SLWorksheetStatistics GetWorksheetStatistics()
        {
            return new SLWorksheetStatistics(this.Sheet.LastRowUsed()?.RowNumber() ?? 0, this.Sheet.LastColumnUsed()?.ColumnNumber() ?? 0);
        }

        private static bool IsCell(int rowIndex, int columnIndex)
        {
            return rowIndex >= 1 && rowIndex <= XLHelper.MaxRowNumber && columnIndex >= 1 && columnIndex <= XLHelper.MaxColumnNumber;
        }

        private bool Set(int rowIndex, int columnIndex, XLCellValue data)
        {
            if (!IsCell(rowIndex, columnIndex))
            {
                return false;
            }

            this.Sheet.Cell(rowIndex, columnIndex).Value = data;
            return true;
        }
    }
}
