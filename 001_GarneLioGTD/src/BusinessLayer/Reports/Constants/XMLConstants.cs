namespace GarneLio.GTD.Common.Constants
{
    /// <summary>
    /// File extensions of the report templates: a diagram's XSLT, its data XML and the SVG written
    /// from them. Each carries its dot.
    /// </summary>
    public static class XMLConstants
    {
        public const string XSLT_EXTENTION = ".xslt";
        public const string XML_EXTENTION = ".xml";
        public const string SVG_EXTENTION = ".svg";
    }

    /// <summary>
    /// Constants of the report output.
    /// </summary>
    public static class GTConstants
    {
        /// <summary>
        /// Decimals of the values printed into the diagrams.
        /// </summary>
        public const int generalPrecision = 1;
    }
}
