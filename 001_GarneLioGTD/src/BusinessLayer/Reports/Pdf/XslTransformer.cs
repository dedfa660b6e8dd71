using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Xsl;
using System.IO;

namespace GarneLio.GTD.BusinessLayer.Reports.Pdf
{
    /// <summary>
    /// Helps transforming the XSL into FO XML by XML document.
    /// Errors can be logged.
    /// </summary>
    public class XslTransformer : IDisposable
    {
        /// <summary>
        /// Stores xml file.
        /// </summary>
        private readonly XmlDocument _xmlDoc;

        /// <summary>
        /// Stores the created result with FO XML content.
        /// </summary>
        private MemoryStream _result;

        /// <summary>
        /// The diagram transform and its data, kept by CreateNodeFromXsltv2 for CreateSvg.
        /// </summary>
        private XslCompiledTransform _diagramTransform;
        private XmlDocument _diagramData;

        /// <summary>
        /// For the diagrams, whose data is named with each call.
        /// </summary>
        public XslTransformer()
        {
        }

        /// <summary>
        /// Loads the content of the XML file.
        /// </summary>
        /// <param name="xmlDoc">Path to readable XML file.</param>
        public XslTransformer(XmlDocument xmlDoc)
        {
            _xmlDoc = xmlDoc;
        }

        /// <summary>
        /// The whole stream is parsed into an XmlDocument right away. The stream stays open, and
        /// the caller still owns it.
        /// </summary>
        public XslTransformer(Stream stream)
        {
            var moduleXmlDoc = new XmlDocument();
            moduleXmlDoc.Load(stream);

            _xmlDoc = moduleXmlDoc;
        }

        /// <summary>
        /// Convert the XSL to FO by specified FO Path.
        /// Errors will be logged in the errors list (throws Exception).
        /// </summary>
        /// <param name="xslSourcePath">Absolute path to readable XSL file</param>
        /// <param name="errors">List of errors that will be logged</param>
        public void Xslt(string xslSourcePath, List<Exception> errors)
        {
            var xslTransform = new XslCompiledTransform();

            try
            {
                xslTransform.Load(xslSourcePath);
                _result = new MemoryStream();
                xslTransform.Transform(_xmlDoc, null, _result);
            }
            catch (Exception ex)
            {
                errors.Add(ex);
            }
            finally
            {
                ReleaseTransform(xslTransform);
            }
        }

        /// <summary>
        /// Convert the XSL to FO by specified XmlReader.
        /// Errors will be logged in the errors list (throws Exception).
        /// </summary>
        /// <param name="xslSource">Absolute path to readable XSL file</param>
        /// <param name="errors">List of errors that will be logged</param>
        public void Xslt(XmlReader xslSource, List<Exception> errors)
        {
            var xslTransform = new XslCompiledTransform();

            try
            {
                xslTransform.Load(xslSource);
                _result = new MemoryStream();
                xslTransform.Transform(_xmlDoc, null, _result);
            }
            catch (Exception ex)
            {
                errors.Add(ex);
            }
            finally
            {
                ReleaseTransform(xslTransform);
            }
        }

        /// <summary>
        /// Convert the XSL to FO by specified XSL document string.
        /// Errors will be logged in the errors list (throws Exception).
        /// </summary>
        /// <param name="xslStringDoc">XSL document as string</param>
        /// <param name="basePath">Base URI which holds the localization of the XSL</param>
        /// <param name="errors">List of errors that will be logged</param>
        public void Xslt(string xslStringDoc, string basePath, List<Exception> errors)
        {
            var xslSettings = new XmlReaderSettings { IgnoreWhitespace = true };

            var doc = new XmlDocument();
            doc.LoadXml(xslStringDoc);

            var xslReader = XmlReader.Create(new StringReader(doc.InnerXml));

            using (var _ = XmlReader.Create(new StringReader(doc.InnerXml), xslSettings))
            {
                var xslTransform = new XslCompiledTransform();

                try
                {
                    // TrustedXslt enables the document() function and embedded script. A null
                    // resolver means xsl:import and xsl:include are not resolved.
                    xslTransform.Load(xslReader, XsltSettings.TrustedXslt, null);
                    // _result is created only after the stylesheet loads. A load failure leaves
                    // _result as it was before the call.
                    _result = new MemoryStream();
                    // Transform leaves the stream positioned at its end.
                    xslTransform.Transform(_xmlDoc, null, _result);
                }
                catch (Exception ex)
                {
                    errors.Add(ex);
                }
                finally
                {
                    ReleaseTransform(xslTransform);
                }
            }

        }

        /// <summary>
        /// Loads the diagram XSLT and its data file for CreateSvg and returns the root of the data.
        /// document() and xsl:include are resolved relative to the XSLT.
        /// </summary>
        public XmlNode CreateNodeFromXsltv2(string xslPath, string xmlPath)
        {
            _diagramTransform = new XslCompiledTransform();
            _diagramTransform.Load(xslPath, XsltSettings.TrustedXslt, new XmlUrlResolver());
            _diagramData = new XmlDocument();
            _diagramData.Load(xmlPath);
            return _diagramData.DocumentElement;
        }

        /// <summary>
        /// Runs the diagram transform of CreateNodeFromXsltv2 with the parameters and writes the
        /// SVG to the diagram's OutputLocation.
        /// </summary>
        public void CreateSvg(Svg.Diagram diagram, Svg.DiagramParameters parameters)
        {
            var arguments = new XsltArgumentList();
            if (parameters != null)
            {
                foreach (var parameter in parameters.GetDictionary())
                    if (parameter.Value != null)
                        arguments.AddParam(parameter.Key, string.Empty, parameter.Value);
            }
            using (var svg = File.Create(diagram.OutputLocation))
            {
                _diagramTransform.Transform(_diagramData, arguments, svg);
            }
        }

        /// <summary>
        /// Requires a prior successful Xslt call, otherwise _result is null.
        /// File.Create overwrites an existing file.
        /// </summary>
        public void ResultToDisk(string destination)
        {
            using (var fo = File.Create(destination))
            {
                // Rewinding is needed because Transform leaves the position at the end. Without
                // it, CopyTo would write an empty file.
                _result.Seek(0, SeekOrigin.Begin);
                _result.CopyTo(fo);
            }
        }

        /// <summary>
        /// The returned stream is still owned by this instance and is disposed with it. Its
        /// position is not reset, so readers should seek to 0 first.
        /// </summary>
        public Stream GetResultStream()
        {
            return _result;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Procted implementation of Dispose pattern. 
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Free state for managed objects.
                if (_result != null)
                    _result.Dispose();
            }
        }

        private void ReleaseTransform(XslCompiledTransform transform)
        {
        }
    }
}
