/*
 * Renders report diagrams to SVG by running an XSLT over XML data through XslTransformer. One
 * Xslt4Diagram finds both files by name under the base path, the XSLT flat in the base folder and
 * the data under the plots root, and collects rendering failures in the shared error list. The
 * other takes the data as a string and lets failures propagate. The error list belongs to the
 * caller, so the errors of all diagrams of a report end up in one place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using GarneLio.GTD.BusinessLayer.Reports.Pdf;
using GarneLio.GTD.BusinessLayer.Reports.Svg;
using GarneLio.GTD.Common.Constants;
using GarneLio.GTD.Setting;
using GarneLio.GTD.Tools;

namespace GarneLio.GTD.BusinessLayer.Reports
{
    public class SvgCreator
    {
        private readonly XslTransformer _xslTransformer;
        private readonly string _baseOutputPath;
        private readonly List<Exception> _errors;

        public SvgCreator(XslTransformer xslTransformer, string baseOutputPath, List<Exception> errors)
        {
            _xslTransformer = xslTransformer;
            _baseOutputPath = baseOutputPath;
            _errors = errors;
        }

        /// <summary>
        /// relativeFilePath names both files. Its file name without extension selects the XSLT and
        /// the output SVG in the base folder, while the whole path, folders included, selects the
        /// data under the plots root. Example: "Sub/Diag3" uses the Diag3 XSLT, writes the Diag3
        /// SVG beside it and reads the data of Sub/Diag3.
        /// </summary>
        public string Xslt4Diagram(string diagramCaller, string relativeFilePath, Svg.DiagramParameters xslTemplateParams = null, string diagramName = "")
        {
            var templateFiles = DiagramConfig.GetDeltatauTemplates;
            var diagram = new Svg.Diagram { Caller = diagramCaller, RelativeLocation = Path.GetDirectoryName(relativeFilePath) };

            var fileName = Path.GetFileNameWithoutExtension(relativeFilePath);
            diagram.Parameters = xslTemplateParams;

            var fullXslPath = $@"{_baseOutputPath}{fileName}{XMLConstants.XSLT_EXTENTION}";
            // A missing XSLT throws FileNotFoundException before anything is rendered; it is not
            // added to the error list.
            if (!File.Exists(fullXslPath))
                throw new FileNotFoundException("File was not found!", fullXslPath);
            // Names starting with "#" get a dot before the data extension, others do not.
            if (relativeFilePath.StartsWith("#"))
            {
                diagram.FullLocation =
                    $@"{_baseOutputPath}{Settings.Current.Path_Output_Report_Plots_Root}{relativeFilePath}.{XMLConstants.XML_EXTENTION}";
            }
            else
            {
                diagram.FullLocation =
                    $@"{_baseOutputPath}{Settings.Current.Path_Output_Report_Plots_Root}{relativeFilePath}{XMLConstants.XML_EXTENTION}";
            }
            // When that data file is missing, the name without "#" is tried, and failing that the
            // dotted form. The last path is not checked, so a missing file surfaces in the
            // transformer.
            if (!File.Exists(diagram.FullLocation))
            {
                if (File.Exists(diagram.FullLocation.Replace("#", "")))
                {
                    diagram.FullLocation = diagram.FullLocation.Replace("#", "");
                }
                else
                {
                    var path = $@"{_baseOutputPath}{Settings.Current.Path_Output_Report_Plots_Root}{relativeFilePath}.{XMLConstants.XML_EXTENTION}";
                    diagram.FullLocation = path;
                }
            }

            // The transform runs outside the try block, so its failures reach the caller.
            XmlNode xmlNode = _xslTransformer.CreateNodeFromXsltv2(fullXslPath, diagram.FullLocation);
            diagram.DataNode = xmlNode;
            diagram.OutputLocation = $@"{_baseOutputPath}{fileName}{XMLConstants.SVG_EXTENTION}";
            // The paper size is chosen from the template list and the parameters.
            PaperSize paperSize = Svg.SvgHelper.GetPaperSize(templateFiles, xslTemplateParams);
            diagram.PaperType = paperSize;
            diagram.Name = diagramName;
            try
            {
                // Legacy mode also copies the rendered SVG into the legacy folder. A PNG is written too when PrintSVG is set.
                if (Settings.Current.CreateLegacyDiagrams)
                {
                    var relativePathWithoutExt = Path.Combine(diagram.RelativeLocation, Path.GetFileNameWithoutExtension(relativeFilePath));
                    var legacyPathSVG = $@"{SvgHelper.Instance.GetSaveLocationLegacy(diagramCaller, true, true, false, true)}{relativePathWithoutExt}.svg";
                    _xslTransformer.CreateSvg(diagram, xslTemplateParams);
                    SvgHelper.SaveImage(diagram.OutputLocation, legacyPathSVG);
                    if (Settings.Current.PrintSVG)
                    {
                        var legacyPathPNG = $@"{SvgHelper.Instance.GetSaveLocationLegacy(diagramCaller, true, true, false, false)}{relativePathWithoutExt}.png";
                        SvgHelper.SaveImageAsPNG(diagram.OutputLocation, legacyPathPNG);
                    }
                }
                else
                {
                    _xslTransformer.CreateSvg(diagram, xslTemplateParams);
                }
            }
            catch (Exception e)
            {
                // The failure is recorded and the method still returns, so callers get a result
                // even when no SVG was written.
                _errors.Add(new Exception($"An exception occurred while creating the svg, xsl path = {fullXslPath}. The exception message is:", e));
            }

            // Returns diagramName as passed, or the SVG path when no name was given.
            return string.IsNullOrEmpty(diagram.Name) ? diagram.OutputLocation : diagram.Name;
        }

        /// <summary>
        /// Runs {xsltFileName}.xslt over the XML data given inline, which is kept as
        /// {fileName}.xml, and writes {fileName}.svg beside it. Returns the SVG path.
        /// </summary>
        public string Xslt4Diagram(string fileName, string xsltFileName, string xmlData)
        {
            var diagram = new Svg.Diagram
            {
                FullLocation = $@"{_baseOutputPath}{fileName}{XMLConstants.XML_EXTENTION}",
                OutputLocation = $@"{_baseOutputPath}{fileName}{XMLConstants.SVG_EXTENTION}"
            };
            // The data is written to disk first because the transformer reads it from
            // FullLocation; an existing file of that name is overwritten.
            File.WriteAllText(diagram.FullLocation, xmlData);
            diagram.DataNode = _xslTransformer.CreateNodeFromXsltv2($@"{_baseOutputPath}{xsltFileName}{XMLConstants.XSLT_EXTENTION}", diagram.FullLocation);
            // No parameters are passed, and failures are not caught here.
            _xslTransformer.CreateSvg(diagram, null);
            return diagram.OutputLocation;
        }

        private static string CreateXmlData(Svg.DiagramParameters parameters)
        {
            return "";
        }

        private string MergeXmlIntoXsl(string xslPath)
        {
            var xslTroublemaker_Line =
                @"<xsl:variable name=""_reportRoot"" select=""document('Plot.Diag7_8.Report.Max.xml')"" />";

            var xslContent = File.ReadAllText(xslPath);
            var xmlContent = File.ReadAllText(xslPath.Replace("xslt", "xml"));

            var finalContent = xslContent.Replace(xslTroublemaker_Line,
                $@"<xsl:variable name=""_reportRoot"" select=""{xmlContent}""/>");

            return finalContent;
        }
    }
}
