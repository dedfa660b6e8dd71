/*
 * Keeps one report XML document in memory, loaded from an existing XmlDocument, a file or a
 * stream, and edits it in place. A node's content can be replaced with other XML, and an extra XML
 * file can be appended under the fixed Reports node. The result is handed out as the document
 * itself, as a rewound stream or as a saved file.
 */
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace GarneLio.GTD.BusinessLayer.Reports
{
    public class ReportXmlBuilder
    {
        private readonly XmlDocument _document;

        #region Constructors

        public ReportXmlBuilder(XmlDocument reportXmlDoc)
        {
            _document = reportXmlDoc;
        }

        public ReportXmlBuilder(string reportDocPath)
        {
            _document = new XmlDocument();
            _document.LoadXml(File.ReadAllText(reportDocPath));
        }
        /// <summary>
        /// Disposing the StreamReader at the end also closes the stream that was passed in.
        /// </summary>
        public ReportXmlBuilder(Stream reportXmlStream)
        {
            _document = new XmlDocument();
            using (StreamReader reader = new StreamReader(reportXmlStream))
            {
                string content = reader.ReadToEnd();
                _document.LoadXml(content);
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// ImportNode with a deep copy is needed because a node from another XmlDocument cannot be
        /// appended directly. The target's children are cleared first, so the incoming root becomes
        /// its only child.
        /// </summary>
        public void ReplaceObject(Stream stream, string replaceXpath)
        {
            StreamReader streamReader = new StreamReader(stream);
            var doc = XDocument.Load(streamReader);
            // The incoming XML is loaded into its own document, so the report keeps its content.
            XmlNode nodeReplaced = _document.SelectSingleNode(replaceXpath);
            using (XmlReader reader = doc.Root.CreateReader()) // if doc.Root is null the xml is misconfigured
            {
                var incoming = new XmlDocument();
                incoming.Load(reader);
                var obj = incoming.DocumentElement;
                XmlNode importNode = _document.ImportNode(obj, true);
                nodeReplaced.InnerXml = "";
                nodeReplaced.AppendChild(importNode);
            }
        }

        public void AddXmlAsChild(string aditionalXmlPath)
        {
            var addXml = new XmlDocument();
            addXml.LoadXml(File.ReadAllText(aditionalXmlPath));
            // Drops the XML declaration, if present, so that FirstChild is the
            // root element.
            if (addXml.FirstChild is XmlDeclaration)
                addXml.RemoveChild(addXml.FirstChild);
            var obj = addXml.FirstChild;

            // The Reports node is found by a fixed path from the document element.
            _document.SelectSingleNode("genericTemplate/content/applicationData/instance/data/csxDoc/Reports").AppendChild(_document.ImportNode(obj, true));
        }
        public XmlDocument GetMainXml()
        {
            return _document;
        }

        /// <summary>
        /// The stream is rewound to position 0 so it can be read at once.
        /// </summary>
        public Stream GetMainXmlStream()
        {
            var stream = new MemoryStream();
            _document.Save(stream);
            stream.Position = 0;
            return stream;
        }

        public void SaveXml2Disk(string mainXmlPath)
        {
            _document.Save(mainXmlPath);
        }
        #endregion
    }
}
