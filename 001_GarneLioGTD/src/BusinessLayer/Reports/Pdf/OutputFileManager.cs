using System;
using System.IO;

namespace GarneLio.GTD.BusinessLayer.Reports.Pdf
{
    /// <summary>
    /// This class manages a FileStream to a given path.
    /// If path is null an error is thrown.
    /// </summary>
    public class OutputFileManager : IDisposable
    {
        /// <summary>
        /// The managed stream
        /// </summary>
        private FileStream _fileStream;
        private string _outputPdfPath;

        /// <summary>
        /// The stream with the PDF file
        /// </summary>
        public FileStream FileStream
        {
            get
            {
                return _fileStream;
            }

            set
            {
                _fileStream = value;
            }
        }

        /// <summary>
        /// Path to pdf file. Throws FileNotFoundException if null.
        /// </summary>
        public string FilePath
        {
            get
            {
                return _outputPdfPath;
            }

            set
            {
                // A null path throws FileNotFoundException rather than ArgumentNullException. The
                // constructor goes through this setter, so passing null to it throws too. An empty
                // string is accepted.
                _outputPdfPath = value ?? throw new FileNotFoundException("OutputPdfPath is null.");
            }
        }

        /// <summary>
        /// Sets the path to storage for output pdf.
        /// </summary>
        /// <param name="outputPdfPath">Absolute path to output PDF.</param>
        public OutputFileManager(string outputPdfPath)
        {
            FilePath = outputPdfPath;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Procted implementation of Dispose pattern.
        protected virtual void Dispose(bool disposing)
        {
            // Only the FileStream is released. It is assigned from outside but disposed here, so
            // callers must not keep using it after this object is disposed.
            if (disposing)
            {
                // Free state for managed objects.
                if (FileStream != null)
                    FileStream.Dispose();
            }
        }
    }
}
