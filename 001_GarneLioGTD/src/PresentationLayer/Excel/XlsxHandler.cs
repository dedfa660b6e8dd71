using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;

namespace GarneLio.GTD.Tools.Excel
{
    /// <summary>
    /// Reads xlsx workbooks (through ClosedXML).
    /// </summary>
    public class XlsxHandler
    {
        /// <summary>
        /// The cell texts of the used rows of the workbook's first sheet.
        /// </summary>
        /// <param name="filePath">The workbook.</param>
        /// <param name="skipHeader">Leaves out the first row, which heads the data below it.</param>
        public List<string[]> ReadXlsxData(string filePath, bool skipHeader = false)
        {
            using (var workbook = new XLWorkbook(filePath))
            {
                return workbook.Worksheet(1).RowsUsed().Skip(skipHeader ? 1 : 0)
                    .Select(row => row.Cells(1, row.LastCellUsed().Address.ColumnNumber).Select(cell => cell.GetString()).ToArray())
                    .ToList();
            }
        }
    }
}
