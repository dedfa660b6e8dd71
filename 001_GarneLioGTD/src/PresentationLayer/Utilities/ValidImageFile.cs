using System;
using System.IO;

namespace GarneLio.GTD.PresentationLayer.Utilities
{
    /// <summary>
    /// An SVG file to show; it is shown from a copy in the temp folder, which the reader deletes.
    /// </summary>
    public sealed class ValidImageFile : IDisposable
    {
        private readonly string path;

        public ValidImageFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Copies the SVG file to a new temp file and returns its path.
        /// </summary>
        public string ConvertSvgFileToTempFile()
        {
            var tempFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".svg");
            File.Copy(this.path, tempFile);
            return tempFile;
        }

        public void Dispose()
        {
        }
    }
}
