using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;
using GarneLio.GTD.BusinessLayer.InteractionLogic;

namespace GarneLio.GTD.Tools.Excel
{
    /// <summary>
    /// Fills the sheets of a virtual-sensor workbook: the export sheet, the print sheet and the
    /// gas sheet (through ClosedXML, standing in for the Excel program).
    /// </summary>
    public class ExcelApp
    {
        private readonly string _filePath;
        private XLWorkbook _workbook;

        public ExcelApp(string filePath)
        {
            _filePath = filePath;
        }

        /// <summary>
        /// Opens the workbook.
        /// </summary>
        public void Init()
        {
            _workbook = new XLWorkbook(_filePath);
        }

        /// <summary>
        /// One row a reading: name, load, value and unit, below the header row.
        /// </summary>
        public void WriteVsDataToExportSheet(List<VirtualSensor> virtualSensors)
        {
            WriteReadings(Sheet("Export"), 1, virtualSensors);
        }

        /// <summary>
        /// The project and phase, then one row a figure with its value at each load (a column a
        /// load), as the readings are printed.
        /// </summary>
        public void PreparePrintSheet(List<VirtualSensor> virtualSensors, string gtdPhase, string projectName)
        {
            var sheet = Sheet("Print");
            sheet.Cell(1, 1).Value = projectName;
            sheet.Cell(2, 1).Value = gtdPhase;
            var loads = virtualSensors.Select(sensor => sensor.Load).Distinct().ToList();
            for (int column = 0; column < loads.Count; column++)
            {
                sheet.Cell(4, column + 3).Value = loads[column];
            }

            int row = 5;
            foreach (var figure in virtualSensors.GroupBy(sensor => sensor.Name))
            {
                sheet.Cell(row, 1).Value = figure.Key;
                sheet.Cell(row, 2).Value = figure.First().Unit;
                foreach (var sensor in figure)
                {
                    sheet.Cell(row, loads.IndexOf(sensor.Load) + 3).Value = sensor.Value;
                }

                row++;
            }
        }

        /// <summary>
        /// The project, then the gas readings as on the export sheet.
        /// </summary>
        public void PrepareGasSheet(List<VirtualSensor> gasSensors, string projectName)
        {
            var sheet = Sheet("Gas");
            sheet.Cell(1, 1).Value = projectName;
            WriteReadings(sheet, 3, gasSensors);
        }

        /// <summary>
        /// Saves and closes the workbook.
        /// </summary>
        public void Close()
        {
            _workbook.Save();
            _workbook.Dispose();
        }

        private IXLWorksheet Sheet(string name)
        {
            IXLWorksheet sheet;
            return _workbook.TryGetWorksheet(name, out sheet) ? sheet : _workbook.AddWorksheet(name);
        }

        private static void WriteReadings(IXLWorksheet sheet, int headerRow, List<VirtualSensor> sensors)
        {
            sheet.Cell(headerRow, 1).Value = "Name";
            sheet.Cell(headerRow, 2).Value = "Load [%]";
            sheet.Cell(headerRow, 3).Value = "Value";
            sheet.Cell(headerRow, 4).Value = "Unit";
            for (int i = 0; i < sensors.Count; i++)
            {
                sheet.Cell(headerRow + 1 + i, 1).Value = sensors[i].Name;
                sheet.Cell(headerRow + 1 + i, 2).Value = sensors[i].Load;
                sheet.Cell(headerRow + 1 + i, 3).Value = sensors[i].Value;
                sheet.Cell(headerRow + 1 + i, 4).Value = sensors[i].Unit;
            }
        }
    }
}
