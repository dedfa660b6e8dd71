using System.Xml.Xsl;
using System.IO;

namespace GarneLio.GTD.BusinessLayer.Reports.Pdf
{
    public class PdfCreator
    {
        private readonly string _sourceXslFo;
        private readonly string _outputPdf;

        public PdfCreator(string outputPdf, string basePath)
        {
            _outputPdf = outputPdf;
            _sourceXslFo = basePath;
        }

        /// <summary>
        /// Treats _outputPdf as a directory path. CreateDirectory also creates any missing parent
        /// directories.
        /// </summary>
        public void CreatePdf(Stream inputFoStream)
        {
            if (!Directory.Exists(_outputPdf))
                Directory.CreateDirectory(_outputPdf);
        }
    }
}
