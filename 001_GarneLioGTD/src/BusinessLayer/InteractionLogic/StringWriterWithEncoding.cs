using System.IO;
using System.Text;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic
{
    /// <summary>
    /// A StringWriter that reports the given encoding, so an XmlWriter on top of it writes that
    /// encoding into the XML declaration instead of UTF-16.
    /// </summary>
    public class StringWriterWithEncoding : StringWriter
    {
        private readonly Encoding _encoding;

        public StringWriterWithEncoding(Encoding encoding)
        {
            _encoding = encoding;
        }

        public override Encoding Encoding => _encoding;
    }
}
