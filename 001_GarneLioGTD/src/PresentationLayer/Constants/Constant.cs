namespace GarneLio.GTD.DataAccessLayer.Entities.Constants
{
    /// <summary>
    /// Fixed names of the application and its documents.
    /// </summary>
    public static class Constant
    {
        public static class ApplicationName
        {
            public const string BASIC = "GarneLio GTD";
        }

        /// <summary>File extensions, upper case with the dot.</summary>
        public static class DocumentTypes
        {
            public const string PRMX = ".PRMX";
        }

        public enum PlotControllerParameters
        {
            ModelAnalysis
        }
    }
}
