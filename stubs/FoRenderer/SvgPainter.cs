// Part of the stand-in for the XSL-FO to PDF renderer (see FoToPdf.cs): draws the SVG diagrams that
// fo:external-graphic names, in the subset the report's diagrams use: rect, line, polyline, circle and
// text, with fill, stroke, stroke-width and font properties as attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using PdfSharp.Drawing;

namespace FoRenderer
{
    /// <summary>
    /// Paints an SVG drawing onto a PDFsharp graphics context, scaled from its viewBox into a given
    /// rectangle, with fill, stroke and font attributes passed down from each element to its
    /// children. Only rect, circle, line, polyline and text elements placed directly under the root
    /// are drawn. Unlike an SVG renderer, it skips g, path, polygon, ellipse and all other
    /// elements, along with anything nested inside them. It also ignores the style attribute and
    /// CSS.
    /// </summary>
    internal static class SvgPainter
    {
        private static readonly string[] Inherited = { "fill", "stroke", "stroke-width", "font-size", "font-family", "font-weight", "text-anchor" };

        /// <summary>The drawing's own size in points, from width/height, else the viewBox.</summary>
        public static (double Width, double Height) Size(XElement svg)
        {
            var box = ViewBox(svg);
            return (Side((string)svg.Attribute("width"), box[2]), Side((string)svg.Attribute("height"), box[3]));
        }

        /// <summary>A width or height: with a unit as such, without one in px, as a percentage (or missing) the viewBox's in px.</summary>
        private static double Side(string value, double box) =>
            Num(value) is double n && !value.EndsWith("%") ? (Regex.IsMatch(value.Trim(), "[a-z]$") ? FoToPdf.Length(value).Value : n * 0.75) : box * 0.75;

        /// <summary>Draws the drawing's viewBox into the rectangle x, y, width, height.</summary>
        public static void Draw(XGraphics g, XElement svg, double x, double y, double width, double height)
        {
            var box = ViewBox(svg);
            var state = g.Save();
            g.TranslateTransform(x, y);
            g.ScaleTransform(width / box[2], height / box[3]);
            g.TranslateTransform(-box[0], -box[1]);
            Children(g, svg, Properties(svg, new Dictionary<string, string> { ["fill"] = "black", ["stroke"] = "none", ["stroke-width"] = "1", ["font-size"] = "16" }));
            g.Restore(state);
        }

        private static double[] ViewBox(XElement svg)
        {
            var box = Numbers((string)svg.Attribute("viewBox"));
            if (box.Count == 4 && box[2] > 0 && box[3] > 0)
                return box.ToArray();
            return new[] { 0, 0, Num((string)svg.Attribute("width")) is double w && w > 0 ? w : 100, Num((string)svg.Attribute("height")) is double h && h > 0 ? h : 100 };
        }

        private static Dictionary<string, string> Properties(XElement e, Dictionary<string, string> parent)
        {
            var result = new Dictionary<string, string>(parent);
            foreach (var name in Inherited.Where(n => e.Attribute(n) != null))
                result[name] = (string)e.Attribute(name);
            return result;
        }

        private static void Children(XGraphics g, XElement parent, Dictionary<string, string> props)
        {
            foreach (var e in parent.Elements())
            {
                var p = Properties(e, props);
                double A(string name) => Num((string)e.Attribute(name)) ?? 0;
                var pen = Pen(p);
                var brush = FoToPdf.Color(p["fill"]) is XColor fill ? new XSolidBrush(fill) : null;
                switch (e.Name.LocalName)
                {
                    case "rect":
                        if (pen != null || brush != null)
                            g.DrawRectangle(pen, brush, A("x"), A("y"), A("width"), A("height"));
                        break;
                    case "circle":
                        if (pen != null || brush != null)
                            g.DrawEllipse(pen, brush, A("cx") - A("r"), A("cy") - A("r"), 2 * A("r"), 2 * A("r"));
                        break;
                    case "line":
                        if (pen != null)
                            g.DrawLine(pen, A("x1"), A("y1"), A("x2"), A("y2"));
                        break;
                    case "polyline":
                        var n = Numbers((string)e.Attribute("points"));
                        var points = Enumerable.Range(0, n.Count / 2).Select(i => new XPoint(n[2 * i], n[2 * i + 1])).ToArray();
                        if (pen != null && points.Length >= 2)
                            g.DrawLines(pen, points);
                        break;
                    case "text":
                        var text = Regex.Replace(string.Concat(e.DescendantNodes().OfType<XText>().Select(t => t.Value)), @"\s+", " ").Trim();
                        var size = Num(p["font-size"]) ?? 16;
                        // Only the exact value bold gives a bold face; SVG's numeric weights such
                        // as 700, and bolder, are drawn regular here.
                        var style = p.TryGetValue("font-weight", out var weight) && weight == "bold" ? XFontStyleEx.Bold : XFontStyleEx.Regular;
                        var font = new XFont(p.TryGetValue("font-family", out var family) ? family.Split(',')[0].Trim(' ', '\'', '"') : "DejaVu Sans", size, style);
                        p.TryGetValue("text-anchor", out var anchor);
                        if (text.Length > 0 && brush != null)
                            g.DrawString(text, font, brush, A("x"), A("y"),
                                anchor == "middle" ? XStringFormats.BaseLineCenter : anchor == "end" ? XStringFormats.BaseLineRight : XStringFormats.BaseLineLeft);
                        break;
                }
            }
        }

        private static XPen Pen(Dictionary<string, string> p)
        {
            if (!(FoToPdf.Color(p["stroke"]) is XColor color))
                return null;
            return new XPen(color, Num(p["stroke-width"]) ?? 1);
        }

        private static double? Num(string value) =>
            Regex.Match(value ?? string.Empty, @"^\s*[-+]?(?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?") is Match m && m.Success ? double.Parse(m.Value, CultureInfo.InvariantCulture) : (double?)null;

        private static List<double> Numbers(string value) =>
            Regex.Matches(value ?? string.Empty, @"[-+]?(?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?").Cast<Match>().Select(m => double.Parse(m.Value, CultureInfo.InvariantCulture)).ToList();
    }
}
