using System.Collections.Generic;

namespace GarneLio.GTD.BusinessLayer.Reports.Pdf
{
    /// <summary>
    /// Exports the pages of a PdfCreator that the flags do not leave out.
    /// </summary>
    public class PdfExport
    {
        private readonly PdfCreator _creator;

        public PdfExport(PdfCreator creator)
        {
            _creator = creator;
        }

        /// <summary>
        /// A page whose name (its event's name without "OnBuild", e.g. "Page2") is flagged false is
        /// left out; pages not named are shown. Returns the path of the PDF.
        /// </summary>
        public string Export(string filePath, Dictionary<string, bool> showPagesFlags)
        {
            return _creator.Export(filePath, showPagesFlags ?? new Dictionary<string, bool>());
        }
    }
}
