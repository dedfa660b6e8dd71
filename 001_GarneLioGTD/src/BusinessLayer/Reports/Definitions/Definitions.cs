namespace GarneLio.GTD.BusinessLayer.Common.Definitions
{
    /// <summary>
    /// Layouts and fixed values of the Excel report sheets.
    /// </summary>
    public static class Definitions
    {
        public static class ResultTable
        {
            /// <summary>
            /// The columns of the operational limits in the overview sheet.
            /// </summary>
            public static class OperationalLimitsColumns
            {
                public const int IndexGuarantyMcrPercent = 2;
                public const int IndexGuarantyMcrkW = 3;
                public const int IndexGuarantyMcrBar = 4;
                public const int IndexScavengingAirPressureBar = 5;
                public const int IndexEngineRpm = 6;
            }
        }

        /// <summary>
        /// Further figures of the loads in the Excel sheets: the sheet, the figure by property name
        /// (after "ActiveGroup_") and the cell in the row.
        /// </summary>
        public static readonly ExcelReport[] ExcelReports =
        {
            new ExcelReport("Summary", "ActiveGroup_Bsac", 9),
            new ExcelReport("Summary", "ActiveGroup_EtaTc", 10)
        };

        public class ExcelReport
        {
            public ExcelReport(string sheetNoDecider, string propertyName, double reportDestinationValue)
            {
                SheetNoDecider = sheetNoDecider;
                PropertyName = propertyName;
                ReportDestinationValue = reportDestinationValue;
            }

            public string SheetNoDecider { get; }

            public string PropertyName { get; }

            public double ReportDestinationValue { get; }
        }

        public static class Engine
        {
            public static class Condition
            {
                public static class Load
                {
                    /// <summary>
                    /// The tolerance taken off the total SFOC at most [g/kWh].
                    /// </summary>
                    public const double TsfocPlusTolMaximumAdvantageous = 5;
                }
            }
        }
    }
}
