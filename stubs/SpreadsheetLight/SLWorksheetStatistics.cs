// Stand-in for SpreadsheetLight's SLWorksheetStatistics: the two members the program reads.
namespace SpreadsheetLight
{
    public class SLWorksheetStatistics
    {
        internal SLWorksheetStatistics(int endRowIndex, int endColumnIndex)
        {
            this.EndRowIndex = endRowIndex;
            this.EndColumnIndex = endColumnIndex;
        }

        public int EndRowIndex { get; }

        public int EndColumnIndex { get; }
    }
}
