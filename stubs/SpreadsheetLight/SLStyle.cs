// Stand-in for SpreadsheetLight's SLStyle: the program passes it to SLDocument.SetCellStyle and
// sets none of its members, so it has none.
namespace SpreadsheetLight
{
    public class SLStyle
    {
    }
}
