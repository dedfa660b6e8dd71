using SpreadsheetLight;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.Tools;

namespace GarneLio.GTD.BusinessLayer.Reports.Xlsx
{
    /// <summary>
    /// Common base for the performance, dimension and pumps sheets.
    /// </summary>
    public class ExcelSheetController : BaseSheetController
    {
        /// <summary>
        /// On a workbook of its own, which ExcelPackageCreator takes the sheet from.
        /// </summary>
        public ExcelSheetController() : this(new SLDocument())
        {
        }

        /// <summary>
        /// On the worksheet of its Name in the given workbook, e.g. a template's.
        /// </summary>
        public ExcelSheetController(SLDocument document) : base(document, null, 500, 200)
        {
        }

        /// <summary>
        /// The worksheet's name: the controller's without "SheetController", e.g. "Performance".
        /// </summary>
        public string Name => GetType().Name.Replace("SheetController", string.Empty);

        internal SLDocument Document => SlDocument;

        private Worksheet _worksheet;

        /// <summary>
        /// The controller's worksheet, cell by cell.
        /// </summary>
        protected Worksheet ws => _worksheet ?? (_worksheet = new Worksheet(SlDocument, Name));

        protected readonly ConversionService conversionService = new ConversionService();

        protected readonly SheetMap map = new SheetMap();

        /// <summary>
        /// Finds the column that the title heads in the worksheet.
        /// </summary>
        protected bool TryGetHeaderColumn(string title, out SheetController.Column column)
        {
            SlDocument.SelectWorksheet(Name);
            column = TryFindValuePosition(title, out System.Windows.Point position) ? new SheetController.Column { Index = (int)position.Y } : null;
            return column != null;
        }

        /// <summary>
        /// Heads the printed pages of the worksheet with the project and the engine, and foots
        /// them with the program, and the date when asked for.
        /// </summary>
        public void FillHeaderFooter(Results results, bool withDate)
        {
            SlDocument.SelectWorksheet(Name);
            var pageSettings = SlDocument.GetPageSettings();
            pageSettings.OddHeaderText = $"{results.InputSelection?.Project} {results.InputSelection?.EngineName}".Trim();
            pageSettings.OddFooterText = "GarneLio GTD" + (withDate ? " " + System.DateTime.Now.ToShortDateString() : string.Empty);
            SlDocument.SetPageSettings(pageSettings);
        }

        /// <summary>
        /// Always returns true, so ReportCreator always fills and formats every sheet.
        /// </summary>
        public bool InitializeSheet(Results results)
        {
            return true;
        }

        /// <summary>
        /// Formats the sheet after it is filled; the sheets here keep the template's formats.
        /// </summary>
        public virtual void DoFormatting()
        {
        }

        /// <summary>
        /// Writes the label and the value with its unit into a row: columns 1, 2 and 3.
        /// </summary>
        protected void InsertRow(string label, GarneLio.GTD.Common.DataObjects.ValueWithUnit value, int row)
        {
            InsertText(label, row, 1);
            InsertNumber(value, row, 2);
            InsertText(value.SelectedUnit, row, 3);
        }
    }
}
