using System.IO;

namespace GarneLio.GTD.PresentationLayer.Utilities
{
    public static class GTDGeneratedFileChecker
    {
        /// <summary>
        /// A line on the SVG file for the log: its path, size and time.
        /// </summary>
        public static string GetSvgInformation(string path)
        {
            var file = new FileInfo(path);
            return file.Exists ? "Shown " + path + " (" + file.Length + " bytes, " + file.LastWriteTime + ")" : "Missing " + path;
        }
    }
}
