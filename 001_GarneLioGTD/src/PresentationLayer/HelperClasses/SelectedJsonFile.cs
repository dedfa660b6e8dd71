namespace GarneLio.GTD.PresentationLayer.HelperClasses
{
    /// <summary>
    /// Stand-in for the model file copied in for the model analysis, which this program does not
    /// draw: no file is ever copied.
    /// </summary>
    public class SelectedJsonFile
    {
        public static SelectedJsonFile Instance { get; } = new SelectedJsonFile();

        public bool JsonCopied { get; set; }

        public string JsonFilePath { get; set; }
    }
}
