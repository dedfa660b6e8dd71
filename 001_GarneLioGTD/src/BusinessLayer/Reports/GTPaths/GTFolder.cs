using System;
using System.IO;

namespace GarneLio.GTD.GTPaths
{
    /// <summary>
    /// The program's folders. Both end with a separator, so names are appended directly.
    /// </summary>
    public static class GTFolder
    {
        /// <summary>
        /// The program's folder; the report templates lie under it.
        /// </summary>
        public static string BASE_FOLDER = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

        /// <summary>
        /// The folder the reports are exported to when no path is given.
        /// </summary>
        public static string EXPORT_DIR = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "GarneLio GTD") + Path.DirectorySeparatorChar;
    }
}
