/*
 * The export choices; None, value 0, is the default.
 */
namespace GarneLio.GTD.PresentationLayer.Enums
{
    public enum ExportResult
    {
        None,

        SpecificPdf,

        CompleteXlsx,

        CompleteXml
    }
}
