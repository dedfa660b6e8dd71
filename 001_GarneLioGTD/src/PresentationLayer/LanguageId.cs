namespace GarneLio.GTD.PresentationLayer
{
    /// <summary>
    /// Message texts, named by their message id, that are composed through the MessageBoxManager.
    /// </summary>
    public static class LanguageId
    {
        public const string W_DSP_431 = "The display option of the project has changed. Reopen the project from its file with it?";
        public const string W_DSP_433 = "A project of the last session could not be found; it is not reopened.";
    }
}
