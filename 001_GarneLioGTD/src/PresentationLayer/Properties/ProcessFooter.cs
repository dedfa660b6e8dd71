namespace GarneLio.GTD.PresentationLayer.Properties
{
    /// <summary>
    /// The texts of the process footer.
    /// </summary>
    internal static class ProcessFooter
    {
        internal const string Messages = "Messages";
    }
}
