using System.Globalization;
using SpreadsheetLight;

namespace GarneLio.GTD.BusinessLayer.Reports.Xlsx
{
    /// <summary>
    /// A workbook with one worksheet per sheet controller, in the order added.
    /// </summary>
    public class ExcelPackageCreator
    {
        private readonly SLDocument _document = new SLDocument();
        private int _sheets;

        /// <summary>
        /// Copies the controller's filled sheet into a worksheet of its name; numbers stay numbers.
        /// </summary>
        public ExcelPackageCreator AddSheet(ExcelSheetController controller)
        {
            // The new workbook's first worksheet takes the first controller's name.
            if (_sheets++ == 0)
            {
                _document.RenameWorksheet("Sheet1", controller.Name);
                _document.SelectWorksheet(controller.Name);
            }
            else
            {
                _document.AddWorksheet(controller.Name);
            }

            var source = controller.Document;
            var statistics = source.GetWorksheetStatistics();
            for (int row = 1; row <= statistics.EndRowIndex; row++)
            {
                for (int column = 1; column <= statistics.EndColumnIndex; column++)
                {
                    var text = source.GetCellValueAsString(row, column);
                    if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out var number))
                        _document.SetCellValue(row, column, source.GetCellValueAsDouble(row, column));
                    else if (text.Length > 0)
                        _document.SetCellValue(row, column, text);
                }
            }
            return this;
        }

        public void SaveAs(string filePath)
        {
            _document.SaveAs(filePath);
        }
    }
}
