using System.IO;
using System.Windows;
using GarneLio.GTD.Tools;
using SpreadsheetLight;
using Xunit;

namespace GarneLio.GTD.Tests
{
    [Collection("Workbooks")]
    public class SpreadsheetTests
    {
        private class Sheet : BaseSheetController
        {
            public Sheet(SLDocument document) : base(document, "Performance", 50, 10) { }

            public SLDocument Document => this.SlDocument;

            public bool Text(string value, int row, int column) => this.InsertText(value, row, column);

            public bool Number(double value, int row, int column) => this.InsertNumber(value, row, column);

            public bool Find(string value, out Point position) => this.TryFindValuePosition(value, out position);
        }

        [Fact]
        public void WrittenSheetIsSavedAndReadBack()
        {
            var path = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".xlsx");
            var sheet = new Sheet(new SLDocument());
            Assert.True(sheet.Text("Engine speed", 3, 2));
            Assert.True(sheet.Number(78.5, 3, 3));
            sheet.SaveFile(path);

            using (var stream = File.OpenRead(path))
            {
                var readBack = new Sheet(new SLDocument(stream));
                Assert.True(readBack.Find("Engine speed", out var position));
                Assert.Equal(new Point(3, 2), position);
                Assert.Equal(78.5, double.Parse(readBack.Document.GetCellValueAsString(3, 3)));
                Assert.False(readBack.Find("Power", out _));
            }

            File.Delete(path);
        }
    }
}
