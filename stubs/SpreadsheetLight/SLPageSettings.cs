// Stand-in for SpreadsheetLight's SLPageSettings: the header and footer texts of the printed pages.
namespace SpreadsheetLight
{
    public class SLPageSettings
    {
        public string OddHeaderText { get; set; } = string.Empty;

        public string OddFooterText { get; set; } = string.Empty;
    }
}
