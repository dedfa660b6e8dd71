// Part of the stand-in for the XSL-FO to PDF renderer (see FoToPdf.cs): draws the SVG diagrams that
// fo:external-graphic names, in a plain subset: g/svg with transform (translate, scale, rotate, matrix),
// rect, line, polyline, polygon, circle, ellipse, path (M L H V C Q Z, arcs as straight lines) and text,
// with fill, stroke, stroke-width, stroke-dasharray and font properties as attributes or in style.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using PdfSharp.Drawing;

namespace FoRenderer
{
    internal static class SvgPainter
    {
        private static readonly string[] Inherited = { "fill", "stroke", "stroke-width", "stroke-dasharray", "font-size", "font-family", "font-weight", "font-style", "text-anchor" };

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
            foreach (var pair in ((string)e.Attribute("style") ?? string.Empty).Split(';').Select(p => p.Split(':')).Where(p => p.Length == 2))
                result[pair[0].Trim()] = pair[1].Trim();
            return result;
        }

        private static void Children(XGraphics g, XElement parent, Dictionary<string, string> props)
        {
            foreach (var e in parent.Elements())
            {
                var p = Properties(e, props);
                var state = g.Save();
                Transform(g, (string)e.Attribute("transform"));
                double A(string name) => Num((string)e.Attribute(name)) ?? 0;
                var pen = Pen(p);
                var brush = FoToPdf.Color(p["fill"]) is XColor fill ? new XSolidBrush(fill) : null;
                switch (e.Name.LocalName)
                {
                    case "g": case "svg": case "a":
                        Children(g, e, p);
                        break;
                    case "rect":
                        if (pen != null || brush != null)
                            g.DrawRectangle(pen, brush, A("x"), A("y"), A("width"), A("height"));
                        break;
                    case "circle": case "ellipse":
                        double rx = e.Attribute("r") != null ? A("r") : A("rx"), ry = e.Attribute("r") != null ? A("r") : A("ry");
                        if (pen != null || brush != null)
                            g.DrawEllipse(pen, brush, A("cx") - rx, A("cy") - ry, 2 * rx, 2 * ry);
                        break;
                    case "line":
                        if (pen != null)
                            g.DrawLine(pen, A("x1"), A("y1"), A("x2"), A("y2"));
                        break;
                    case "polyline": case "polygon":
                        var n = Numbers((string)e.Attribute("points"));
                        var points = Enumerable.Range(0, n.Count / 2).Select(i => new XPoint(n[2 * i], n[2 * i + 1])).ToArray();
                        if (points.Length < 2)
                            break;
                        if (e.Name.LocalName == "polygon" && (pen != null || brush != null))
                            g.DrawPolygon(pen, brush, points, XFillMode.Winding);
                        else if (brush != null || pen != null)
                            g.DrawPath(pen, brush, PolylinePath(points));
                        break;
                    case "path":
                        if (pen != null || brush != null)
                            g.DrawPath(pen, brush, Path((string)e.Attribute("d")));
                        break;
                    case "text":
                        var text = Regex.Replace(string.Concat(e.DescendantNodes().OfType<XText>().Select(t => t.Value)), @"\s+", " ").Trim();
                        var size = Num(p["font-size"]) ?? 16;
                        var style = (p.TryGetValue("font-weight", out var weight) && (weight == "bold" || weight.StartsWith("6") || weight.StartsWith("7") || weight.StartsWith("8")) ? XFontStyleEx.Bold : 0)
                            | (p.TryGetValue("font-style", out var italic) && italic == "italic" ? XFontStyleEx.Italic : 0);
                        var font = new XFont(p.TryGetValue("font-family", out var family) ? family.Split(',')[0].Trim(' ', '\'', '"') : "DejaVu Sans", size, style);
                        p.TryGetValue("text-anchor", out var anchor);
                        if (text.Length > 0 && brush != null)
                            g.DrawString(text, font, brush, Numbers((string)e.Attribute("x")).FirstOrDefault(), Numbers((string)e.Attribute("y")).FirstOrDefault(),
                                anchor == "middle" ? XStringFormats.BaseLineCenter : anchor == "end" ? XStringFormats.BaseLineRight : XStringFormats.BaseLineLeft);
                        break;
                }
                g.Restore(state);
            }
        }

        private static XPen Pen(Dictionary<string, string> p)
        {
            if (!(FoToPdf.Color(p["stroke"]) is XColor color))
                return null;
            var pen = new XPen(color, Num(p["stroke-width"]) ?? 1);
            if (p.TryGetValue("stroke-dasharray", out var dash) && dash != "none")
                pen.DashStyle = XDashStyle.Dash;
            return pen;
        }

        private static void Transform(XGraphics g, string transform)
        {
            foreach (Match m in Regex.Matches(transform ?? string.Empty, @"(\w+)\s*\(([^)]*)\)"))
            {
                var v = Numbers(m.Groups[2].Value);
                if (v.Count == 0)
                    continue;
                switch (m.Groups[1].Value)
                {
                    case "translate": g.TranslateTransform(v[0], v.Count > 1 ? v[1] : 0); break;
                    case "scale": g.ScaleTransform(v[0], v.Count > 1 ? v[1] : v[0]); break;
                    case "rotate":
                        if (v.Count == 3) g.RotateAtTransform(v[0], new XPoint(v[1], v[2]));
                        else g.RotateTransform(v[0]);
                        break;
                    case "matrix":
                        if (v.Count == 6) g.MultiplyTransform(new XMatrix(v[0], v[1], v[2], v[3], v[4], v[5]));
                        break;
                }
            }
        }

        private static XGraphicsPath PolylinePath(XPoint[] points)
        {
            var path = new XGraphicsPath();
            path.AddLines(points);
            return path;
        }

        /// <summary>Path data: absolute and relative M, L, H, V, C, Q, Z; A draws a straight line to its end point.</summary>
        private static XGraphicsPath Path(string data)
        {
            var path = new XGraphicsPath { FillMode = XFillMode.Winding };
            var tokens = Regex.Matches(data ?? string.Empty, @"[A-Za-z]|[-+]?(?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?").Cast<Match>().Select(m => m.Value).ToList();
            XPoint current = default, start = default;
            char command = 'M';
            int i = 0;
            double Next() => i < tokens.Count && !char.IsLetter(tokens[i][0]) ? double.Parse(tokens[i++], CultureInfo.InvariantCulture) : 0;
            XPoint Point(bool relative) { var x = Next(); var y = Next(); return relative ? new XPoint(current.X + x, current.Y + y) : new XPoint(x, y); }
            while (i < tokens.Count)
            {
                if (char.IsLetter(tokens[i][0]))
                    command = tokens[i++][0];
                bool rel = char.IsLower(command);
                XPoint end;
                switch (char.ToUpper(command))
                {
                    case 'M':
                        path.StartFigure();
                        current = start = Point(rel);
                        command = rel ? 'l' : 'L';
                        continue;
                    case 'L': end = Point(rel); path.AddLine(current, end); break;
                    case 'H': end = new XPoint((rel ? current.X : 0) + Next(), current.Y); path.AddLine(current, end); break;
                    case 'V': end = new XPoint(current.X, (rel ? current.Y : 0) + Next()); path.AddLine(current, end); break;
                    case 'C':
                        XPoint c1 = Point(rel), c2 = Point(rel);
                        end = Point(rel);
                        path.AddBezier(current, c1, c2, end);
                        break;
                    case 'Q':
                        var q = Point(rel);
                        end = Point(rel);
                        path.AddBezier(current, new XPoint(current.X + 2.0 / 3 * (q.X - current.X), current.Y + 2.0 / 3 * (q.Y - current.Y)),
                            new XPoint(end.X + 2.0 / 3 * (q.X - end.X), end.Y + 2.0 / 3 * (q.Y - end.Y)), end);
                        break;
                    case 'A':
                        i += 5;
                        end = Point(rel);
                        path.AddLine(current, end);
                        break;
                    case 'Z':
                        path.CloseFigure();
                        current = start;
                        command = '\0';
                        continue;
                    default:
                        return path;
                }
                current = end;
            }
            return path;
        }

        private static double? Num(string value) =>
            Regex.Match(value ?? string.Empty, @"^\s*[-+]?(?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?") is Match m && m.Success ? double.Parse(m.Value, CultureInfo.InvariantCulture) : (double?)null;

        private static List<double> Numbers(string value) =>
            Regex.Matches(value ?? string.Empty, @"[-+]?(?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?").Cast<Match>().Select(m => double.Parse(m.Value, CultureInfo.InvariantCulture)).ToList();
    }
}
