/*
 * Settings for one PDF report page in a shape XmlSerializer can read and write: whether it is
 * shown, whether it is preliminary, and its disclaimer texts.
 */
using System.Collections.Generic;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class PdfPage
    {
        public bool Show { get; set; }
        public bool Preliminary { get; set; } = false;
        public string TurbochargerDisclaimer { get; set; }

        /// <summary>
        /// Each string becomes its own Disclaimer element directly under the page, with no wrapping
        /// list element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Disclaimer", typeof(string))]
        public List<string> Disclaimers { get; set; }
    }
}
