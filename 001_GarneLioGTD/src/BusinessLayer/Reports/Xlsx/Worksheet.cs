using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SpreadsheetLight;

namespace GarneLio.GTD.BusinessLayer.Reports.Xlsx
{
    /// <summary>
    /// A worksheet of a workbook, found by name, cell by cell; rows and columns count from 1.
    /// </summary>
    public class Worksheet
    {
        private readonly SLDocument _document;
        private readonly string _name;

        public Worksheet(SLDocument document, string name)
        {
            _document = document;
            _name = name;
        }

        public Cell Cell(int row, int column) => new Cell(this, row, column);

        public Cell GetCell(int row, int column) => Cell(row, column);

        /// <summary>
        /// The rows from the row given on, count of them, each with its cells from the column given on.
        /// </summary>
        public List<CellRow> GetRows(int column, int row, int count = 1) => Enumerable.Range(row, count).Select(r => new CellRow(this, r, column)).ToList();

        /// <summary>
        /// A number as double, other content as text; "" when empty.
        /// </summary>
        internal object Get(int row, int column)
        {
            _document.SelectWorksheet(_name);
            var text = _document.GetCellValueAsString(row, column);
            return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out _) ? (object)_document.GetCellValueAsDouble(row, column) : text;
        }

        /// <summary>
        /// Numbers are written as numbers, anything else as its text; null and NaN empty the cell.
        /// </summary>
        internal void Set(int row, int column, object value)
        {
            _document.SelectWorksheet(_name);
            if (value is double || value is int || value is float)
            {
                double number = System.Convert.ToDouble(value);
                if (double.IsNaN(number))
                    _document.SetCellValue(row, column, string.Empty);
                else
                    _document.SetCellValue(row, column, number);
            }
            else
            {
                _document.SetCellValue(row, column, value?.ToString() ?? string.Empty);
            }
        }
    }

    public class CellRow
    {
        private readonly Worksheet _worksheet;
        private readonly int _row;
        private readonly int _column;

        internal CellRow(Worksheet worksheet, int row, int column)
        {
            _worksheet = worksheet;
            _row = row;
            _column = column;
        }

        public ExcelRange Cells() => new ExcelRange(_worksheet, _row, _column);
    }

    /// <summary>
    /// The cells of a row from a column on, without end.
    /// </summary>
    public class ExcelRange : IEnumerable<Cell>
    {
        private readonly Worksheet _worksheet;
        private readonly int _row;
        private readonly int _column;

        internal ExcelRange(Worksheet worksheet, int row, int column)
        {
            _worksheet = worksheet;
            _row = row;
            _column = column;
        }

        public IEnumerator<Cell> GetEnumerator()
        {
            for (int column = _column; ; column++)
                yield return _worksheet.Cell(_row, column);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Cell
    {
        private readonly Worksheet _worksheet;

        internal Cell(Worksheet worksheet, int row, int column)
        {
            _worksheet = worksheet;
            Address = new CellAddress(row, column);
        }

        public CellAddress Address { get; }

        public object Value
        {
            get => _worksheet.Get(Address.Row, Address.Column);
            set => _worksheet.Set(Address.Row, Address.Column, value);
        }

        /// <summary>
        /// Writes the value; null or NaN empties the cell.
        /// </summary>
        public void SetValueSafe(object value) => Value = value;

        /// <summary>
        /// Takes the value of the other cell.
        /// </summary>
        public void ReplaceWith(Cell cell) => Value = cell.Value;
    }

    public class CellAddress
    {
        internal CellAddress(int row, int column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; }

        public int Column { get; }

        /// <summary>
        /// The address as label, e.g. "B13".
        /// </summary>
        public string ToStringLabel()
        {
            var letters = string.Empty;
            for (int column = Column; column > 0; column = (column - 1) / 26)
                letters = (char)('A' + (column - 1) % 26) + letters;
            return letters + Row;
        }
    }
}
