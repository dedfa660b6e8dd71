namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// The kinds of report a results export can be requested as.
    /// </summary>
    public enum ReportType
    {
        Pdf,

        Xlsx,

        Xml
    }
}
