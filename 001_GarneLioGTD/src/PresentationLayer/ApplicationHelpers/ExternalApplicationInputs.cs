namespace GarneLio.GTD.PresentationLayer.ApplicationHelpers
{
    /// <summary>
    /// Stand-in for what an outside application hands the program at start (a project file, a
    /// template to extract): none does here; App reads the command line itself.
    /// </summary>
    public static class ExternalApplicationInputs
    {
        public static bool IsProjectFile { get; set; }

        public static bool IsEmbeddedTemplateToBeExtracted { get; set; }
    }
}
