// Stand-in for the XSL-FO to PDF renderer that PdfCreator handed its FO to; no registry here serves one.
// It lays out a plain XSL-FO subset and draws it with PDFsharp: simple-page-master (page size, margins,
// region-body margins), page-sequence/flow, block (fonts, text-align, spaces, indents, page breaks),
// inline, table (columns, header rows repeated on each page, spans, padding, borders, background) and
// external-graphic (SVG drawn through SvgPainter; PNG, JPEG, BMP). Text wraps at spaces, pages follow
// when full. Static content, lists, keeps, floats and markers are not handled.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace FoRenderer
{
    /// <summary>Renders an XSL-FO document to a PDF.</summary>
    public static class FoToPdf
    {
        internal static readonly XNamespace Fo = "http://www.w3.org/1999/XSL/Format";

        /// <summary>Reads the FO from <paramref name="fo"/> and writes the PDF to <paramref name="pdf"/>, which stays open.</summary>
        /// <param name="basePath">Folder against which relative external-graphic sources are resolved.</param>
        public static void Render(Stream fo, Stream pdf, string basePath = null) => Render(XDocument.Load(fo), pdf, basePath);

        /// <summary>Renders an FO document that is already loaded.</summary>
        public static void Render(XmlDocument fo, Stream pdf, string basePath = null)
        {
            using (var reader = new XmlNodeReader(fo))
                Render(XDocument.Load(reader), pdf, basePath);
        }

        private static void Render(XDocument fo, Stream pdf, string basePath)
        {
            FontFiles.Install();
            var masters = fo.Root.Descendants(Fo + "simple-page-master").ToDictionary(m => (string)m.Attribute("master-name") ?? string.Empty);
            var document = new PdfDocument();
            var layout = new Layout(basePath);
            foreach (var sequence in fo.Root.Elements(Fo + "page-sequence"))
            {
                masters.TryGetValue((string)sequence.Attribute("master-reference") ?? string.Empty, out var master);
                var pager = new Pager(document, master ?? masters.Values.FirstOrDefault());
                var items = new List<Item>();
                var style = Style.Default.With(sequence);
                foreach (var flow in sequence.Elements(Fo + "flow"))
                    layout.Children(flow, style.With(flow), 0, pager.Width, items);
                pager.Place(items);
            }
            if (document.PageCount == 0)
                document.AddPage();
            document.Save(pdf, false);
        }

        /// <summary>A length in points; percentages of <paramref name="whole"/>, em of <paramref name="em"/>; null if none.</summary>
        internal static double? Length(string value, double whole = 0, double em = 12)
        {
            var m = Regex.Match(value ?? string.Empty, @"^\s*([-+]?(?:\d+\.?\d*|\.\d+))\s*([a-z%]*)");
            if (!m.Success)
                return null;
            double n = double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            switch (m.Groups[2].Value)
            {
                case "px": return n * 0.75;
                case "mm": return n * 72 / 25.4;
                case "cm": return n * 72 / 2.54;
                case "in": return n * 72;
                case "pc": return n * 12;
                case "em": return n * em;
                case "%": return n * whole / 100;
                default: return n;
            }
        }

        internal static XColor? Color(string value)
        {
            value = value?.Trim() ?? string.Empty;
            if (value.Length == 0 || value == "none" || value == "transparent")
                return null;
            if (value.StartsWith("#"))
            {
                var hex = value.Length == 4 ? string.Concat(value.Skip(1).Select(c => new string(c, 2))) : value.Substring(1);
                return XColor.FromArgb((int)(0xFF000000 | uint.Parse(hex, NumberStyles.HexNumber)));
            }
            var rgb = Regex.Match(value, @"rgb\(\s*(\d+)\s*,\s*(\d+)\s*,\s*(\d+)");
            if (rgb.Success)
                return XColor.FromArgb(int.Parse(rgb.Groups[1].Value), int.Parse(rgb.Groups[2].Value), int.Parse(rgb.Groups[3].Value));
            var named = typeof(XColors).GetProperty(value, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            return named != null ? (XColor)named.GetValue(null) : XColors.Black;
        }
    }

    /// <summary>The inherited text properties.</summary>
    internal sealed class Style
    {
        public static readonly Style Default = new Style();
        public string Family = "DejaVu Sans", Align = "start";
        public double Size = 12;
        public double? LineHeight;
        public bool Bold, Italic;
        public XColor Color = XColors.Black;

        public Style With(XElement e)
        {
            var s = (Style)this.MemberwiseClone();
            string A(string name) => (string)e.Attribute(name);
            if (A("font-family") != null)
                s.Family = A("font-family").Split(',')[0].Trim(' ', '\'', '"');
            if (A("font-size") != null)
                s.Size = FoToPdf.Length(A("font-size"), this.Size, this.Size) ?? this.Size;
            if (A("font-weight") != null)
                s.Bold = A("font-weight") == "bold" || A("font-weight") == "bolder" || (int.TryParse(A("font-weight"), out var w) && w >= 600);
            if (A("font-style") != null)
                s.Italic = A("font-style") == "italic" || A("font-style") == "oblique";
            if (A("text-align") != null)
                s.Align = A("text-align");
            if (A("color") != null)
                s.Color = FoToPdf.Color(A("color")) ?? this.Color;
            if (A("line-height") != null)
                s.LineHeight = double.TryParse(A("line-height"), NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f * s.Size : FoToPdf.Length(A("line-height"), s.Size, s.Size);
            return s;
        }

        public double Leading => this.LineHeight ?? this.Size * 1.2;
    }

    /// <summary>A piece of the flow with its height, drawn at a given left edge and top.</summary>
    internal abstract class Item
    {
        public double Height;
        /// <summary>Rows drawn first when this item opens a new page (a table's header).</summary>
        public List<Item> Repeat;
        public abstract void Draw(XGraphics g, double x, double y);
    }

    internal sealed class Spacer : Item
    {
        public override void Draw(XGraphics g, double x, double y) { }
    }

    internal sealed class PageBreak : Item
    {
        public override void Draw(XGraphics g, double x, double y) { }
    }

    internal sealed class Word
    {
        public string Text;
        public XFont Font;
        public XBrush Brush;
        public double Width, Leading, Size;
        public bool Space;
    }

    internal sealed class TextLine : Item
    {
        public readonly List<(double X, string Text, XFont Font, XBrush Brush)> Runs = new List<(double, string, XFont, XBrush)>();
        public double Baseline;

        public override void Draw(XGraphics g, double x, double y)
        {
            foreach (var r in this.Runs)
                g.DrawString(r.Text, r.Font, r.Brush, x + r.X, y + this.Baseline, XStringFormats.BaseLineLeft);
        }
    }

    internal sealed class Picture : Item
    {
        public double X, Width;
        public Action<XGraphics, double, double, double, double> Paint;
        public override void Draw(XGraphics g, double x, double y) => this.Paint(g, x + this.X, y, this.Width, this.Height);
    }

    internal sealed class Row : Item
    {
        public readonly List<Cell> Cells = new List<Cell>();

        public override void Draw(XGraphics g, double x, double y)
        {
            foreach (var c in this.Cells)
            {
                double left = x + c.X, right = left + c.Width, bottom = y + this.Height, top = y + c.Pad[0];
                if (c.Fill != null)
                    g.DrawRectangle(c.Fill, left, y, c.Width, this.Height);
                foreach (var item in c.Content)
                {
                    item.Draw(g, left + c.Pad[3], top);
                    top += item.Height;
                }
                if (c.Borders[0] != null) g.DrawLine(c.Borders[0], left, y, right, y);
                if (c.Borders[1] != null) g.DrawLine(c.Borders[1], right, y, right, bottom);
                if (c.Borders[2] != null) g.DrawLine(c.Borders[2], left, bottom, right, bottom);
                if (c.Borders[3] != null) g.DrawLine(c.Borders[3], left, y, left, bottom);
            }
        }
    }

    internal sealed class Cell
    {
        public double X, Width;
        public double[] Pad;
        public XPen[] Borders;
        public XBrush Fill;
        public List<Item> Content;
    }

    /// <summary>Puts the laid-out items on pages of one page master.</summary>
    internal sealed class Pager
    {
        private readonly PdfDocument _document;
        private readonly double _pageWidth, _pageHeight, _top, _left, _bottom;
        private XGraphics _graphics;
        private double _y;

        public readonly double Width;

        public Pager(PdfDocument document, XElement master)
        {
            _document = document;
            _pageWidth = FoToPdf.Length((string)master?.Attribute("page-width")) ?? 595.28;
            _pageHeight = FoToPdf.Length((string)master?.Attribute("page-height")) ?? 841.89;
            var body = master?.Element(FoToPdf.Fo + "region-body");
            double[] outer = Margins(master), inner = Margins(body);
            _top = outer[0] + inner[0];
            _bottom = _pageHeight - outer[2] - inner[2];
            _left = outer[3] + inner[3];
            this.Width = _pageWidth - _left - outer[1] - inner[1];
        }

        /// <summary>Top, right, bottom, left from margin and margin-* (space-* as alias).</summary>
        private double[] Margins(XElement e)
        {
            var all = FoToPdf.Length((string)e?.Attribute("margin"), _pageWidth) ?? 0;
            return new[] { "top|before", "right|end", "bottom|after", "left|start" }.Select(side =>
                side.Split('|').Select(n => FoToPdf.Length((string)e?.Attribute("margin-" + n) ?? (string)e?.Attribute("space-" + n), _pageWidth))
                    .FirstOrDefault(v => v != null) ?? all).ToArray();
        }

        private void NewPage()
        {
            _graphics?.Dispose();
            var page = _document.AddPage();
            page.Width = XUnit.FromPoint(_pageWidth);
            page.Height = XUnit.FromPoint(_pageHeight);
            _graphics = XGraphics.FromPdfPage(page);
            _y = _top;
        }

        public void Place(List<Item> items)
        {
            this.NewPage();
            foreach (var item in items)
            {
                if (item is PageBreak)
                {
                    if (_y > _top)
                        this.NewPage();
                    continue;
                }
                if (_y + item.Height > _bottom && _y > _top)
                {
                    this.NewPage();
                    foreach (var header in item.Repeat ?? new List<Item>())
                        this.Put(header);
                }
                if (!(item is Spacer && _y == _top))
                    this.Put(item);
            }
            _graphics.Dispose();
        }

        private void Put(Item item)
        {
            item.Draw(_graphics, _left, _y);
            _y += item.Height;
        }
    }

    /// <summary>Turns FO elements into items of a given width: words into lines, rows into cells.</summary>
    internal sealed class Layout
    {
        private static readonly string[] BorderStyles = { "solid", "dashed", "dotted", "double", "groove", "ridge", "inset", "outset" };
        private readonly string _basePath;
        private readonly XGraphics _measure = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards);
        private readonly Dictionary<string, (XFont Font, XBrush Brush)> _fonts = new Dictionary<string, (XFont, XBrush)>();
        private readonly List<Word> _words = new List<Word>();
        private bool _gap;

        public Layout(string basePath)
        {
            _basePath = basePath;
        }

        /// <summary>Lays out the content of a block-level element between x and x + width.</summary>
        public void Children(XElement parent, Style style, double x, double width, List<Item> output)
        {
            foreach (var node in parent.Nodes())
            {
                if (node is XText text)
                {
                    this.Text(text.Value, style);
                    continue;
                }
                var e = (XElement)node;
                var s = style.With(e);
                switch (e.Name.LocalName)
                {
                    case "inline": case "wrapper": case "basic-link": case "page-number":
                        this.Inline(e, s);
                        break;
                    case "table-column": case "marker":
                        break;
                    case "table":
                        this.Flush(style, x, width, output);
                        this.Block(e, s, x, width, output, this.Table);
                        break;
                    case "external-graphic":
                        this.Flush(style, x, width, output);
                        this.Graphic(e, s, x, width, output);
                        break;
                    default:
                        this.Flush(style, x, width, output);
                        this.Block(e, s, x, width, output, this.Children);
                        break;
                }
            }
            this.Flush(style, x, width, output);
        }

        private void Inline(XElement e, Style style)
        {
            foreach (var node in e.Nodes())
                if (node is XText text)
                    this.Text(text.Value, style);
                else
                    this.Inline((XElement)node, style.With((XElement)node));
        }

        private void Text(string text, Style style)
        {
            var key = style.Family + style.Size + style.Bold + style.Italic + style.Color;
            if (!_fonts.TryGetValue(key, out var face))
                _fonts[key] = face = (new XFont(style.Family, style.Size, (style.Bold ? XFontStyleEx.Bold : 0) | (style.Italic ? XFontStyleEx.Italic : 0)), new XSolidBrush(style.Color));
            foreach (Match m in Regex.Matches(text, @"\s+|\S+"))
            {
                if (char.IsWhiteSpace(m.Value[0]))
                {
                    _gap = true;
                    continue;
                }
                _words.Add(new Word { Text = m.Value, Font = face.Font, Brush = face.Brush, Size = style.Size, Leading = style.Leading,
                    Width = _measure.MeasureString(m.Value, face.Font).Width, Space = _gap });
                _gap = false;
            }
        }

        /// <summary>Breaks the pending words into lines: as many words on a line as fit.</summary>
        private void Flush(Style style, double x, double width, List<Item> output)
        {
            var line = new List<(Word Word, double Left)>();
            double used = 0;
            foreach (var word in _words)
            {
                double space = line.Count > 0 && word.Space ? _measure.MeasureString(" ", word.Font).Width : 0;
                if (line.Count > 0 && used + space + word.Width > width)
                {
                    output.Add(this.Line(line, used, style, x, width));
                    line.Clear();
                    used = space = 0;
                }
                line.Add((word, used + space));
                used += space + word.Width;
            }
            if (line.Count > 0)
                output.Add(this.Line(line, used, style, x, width));
            _words.Clear();
            _gap = false;
        }

        private TextLine Line(List<(Word Word, double Left)> words, double used, Style style, double x, double width)
        {
            double shift = style.Align == "center" ? (width - used) / 2 : style.Align == "end" || style.Align == "right" ? width - used : 0;
            double height = words.Max(w => w.Word.Leading), size = words.Max(w => w.Word.Size);
            var line = new TextLine { Height = height, Baseline = (height - size) / 2 + size * 0.8 };
            foreach (var (word, left) in words)
            {
                var last = line.Runs.Count - 1;
                if (last >= 0 && line.Runs[last].Font == word.Font && line.Runs[last].Brush == word.Brush && word.Space)
                    line.Runs[last] = (line.Runs[last].X, line.Runs[last].Text + " " + word.Text, word.Font, line.Runs[last].Brush);
                else
                    line.Runs.Add((x + shift + left, word.Text, word.Font, word.Brush));
            }
            return line;
        }

        /// <summary>A block-level element: breaks, space before and after, indents, then its content.</summary>
        private void Block(XElement e, Style style, double x, double width, List<Item> output, Action<XElement, Style, double, double, List<Item>> content)
        {
            double? L(string name) => FoToPdf.Length((string)e.Attribute(name), width, style.Size);
            if ((string)e.Attribute("break-before") == "page")
                output.Add(new PageBreak());
            var before = L("space-before") ?? L("space-before.optimum") ?? L("margin-top");
            if (before > 0)
                output.Add(new Spacer { Height = before.Value });
            double left = L("margin-left") ?? L("start-indent") ?? 0, right = L("margin-right") ?? L("end-indent") ?? 0;
            content(e, style, x + left, width - left - right, output);
            var after = L("space-after") ?? L("space-after.optimum") ?? L("margin-bottom");
            if (after > 0)
                output.Add(new Spacer { Height = after.Value });
            if ((string)e.Attribute("break-after") == "page")
                output.Add(new PageBreak());
        }

        private void Table(XElement table, Style style, double x, double width, List<Item> output)
        {
            var specs = table.Elements(FoToPdf.Fo + "table-column")
                .SelectMany(c => Enumerable.Repeat((string)c.Attribute("column-width") ?? string.Empty, (int?)c.Attribute("number-columns-repeated") ?? 1)).ToList();
            if (specs.Count == 0)
                specs.AddRange(Enumerable.Repeat(string.Empty, table.Descendants(FoToPdf.Fo + "table-row")
                    .Select(r => r.Elements(FoToPdf.Fo + "table-cell").Sum(c => (int?)c.Attribute("number-columns-spanned") ?? 1)).DefaultIfEmpty(1).Max()));
            var fixedWidths = specs.Select(s => s.Contains("proportional") ? null : FoToPdf.Length(s, width, style.Size)).ToList();
            var shares = specs.Select(s => s.Contains("proportional") ? FoToPdf.Length(Regex.Match(s, @"\((.*)\)").Groups[1].Value) ?? 1 : s.Length == 0 ? 1 : 0).ToList();
            double unit = Math.Max(0, width - fixedWidths.Sum(w => w ?? 0)) / Math.Max(1, shares.Sum());
            var columns = specs.Select((s, i) => fixedWidths[i] ?? shares[i] * unit).ToList();

            var header = new List<Item>();
            foreach (var part in table.Elements().Where(p => p.Name.LocalName.StartsWith("table-") && p.Name.LocalName != "table-column")
                .OrderBy(p => p.Name.LocalName == "table-header" ? 0 : p.Name.LocalName == "table-footer" ? 2 : 1))
            {
                var partStyle = style.With(part);
                foreach (var row in part.Elements(FoToPdf.Fo + "table-row"))
                {
                    var item = this.Row(row, partStyle.With(row), x, columns);
                    if (part.Name.LocalName == "table-header")
                        header.Add(item);
                    else
                        item.Repeat = header;
                    output.Add(item);
                }
            }
        }

        private Row Row(XElement row, Style style, double x, List<double> columns)
        {
            var result = new Row();
            int column = 0;
            foreach (var e in row.Elements(FoToPdf.Fo + "table-cell"))
            {
                column = ((int?)e.Attribute("column-number") ?? column + 1) - 1;
                int span = (int?)e.Attribute("number-columns-spanned") ?? 1;
                double left = columns.Take(column).Sum(), width = columns.Skip(column).Take(span).Sum();
                column += span;
                var all = FoToPdf.Length((string)e.Attribute("padding")) ?? 0;
                var cell = new Cell
                {
                    X = x + left, Width = width, Content = new List<Item>(),
                    Pad = new[] { "top|before", "right|end", "bottom|after", "left|start" }.Select(side => side.Split('|')
                        .Select(n => FoToPdf.Length((string)e.Attribute("padding-" + n))).FirstOrDefault(v => v != null) ?? all).ToArray(),
                    Borders = new[] { "top|before", "right|end", "bottom|after", "left|start" }.Select(side => Border(e, side.Split('|'))).ToArray(),
                    Fill = FoToPdf.Color((string)e.Attribute("background-color")) is XColor fill ? new XSolidBrush(fill) : null
                };
                this.Children(e, style.With(e), 0, width - cell.Pad[1] - cell.Pad[3], cell.Content);
                result.Height = Math.Max(result.Height, cell.Content.Sum(i => i.Height) + cell.Pad[0] + cell.Pad[2]);
                result.Cells.Add(cell);
            }
            return result;
        }

        /// <summary>The pen of one side from border, border-width/style/color and border-{side}[-*]; none without a style.</summary>
        private static XPen Border(XElement e, string[] side)
        {
            var tokens = e.Attributes().Where(a => a.Name.LocalName == "border" || new[] { "border-width", "border-style", "border-color" }.Contains(a.Name.LocalName)
                    || side.Any(s => a.Name.LocalName.StartsWith("border-" + s)))
                .SelectMany(a => a.Value.Split(' ')).Where(t => t.Length > 0).ToList();
            if (!tokens.Any(t => BorderStyles.Contains(t)))
                return null;
            var width = tokens.Select(t => t == "thin" ? 0.5 : t == "medium" ? 1 : t == "thick" ? 2 : char.IsDigit(t[0]) || t[0] == '.' ? FoToPdf.Length(t) : null)
                .FirstOrDefault(v => v != null) ?? 1;
            var color = tokens.Where(t => !BorderStyles.Contains(t) && !char.IsDigit(t[0]) && t[0] != '.' && t != "thin" && t != "medium" && t != "thick")
                .Select(FoToPdf.Color).FirstOrDefault(c => c != null) ?? XColors.Black;
            return new XPen(color, width) { DashStyle = tokens.Contains("dashed") ? XDashStyle.Dash : tokens.Contains("dotted") ? XDashStyle.Dot : XDashStyle.Solid };
        }

        /// <summary>An image on a line of its own, sized by content-width/height (or width/height), else its own size within the width.</summary>
        private void Graphic(XElement e, Style style, double x, double width, List<Item> output)
        {
            var src = Regex.Replace((string)e.Attribute("src") ?? string.Empty, @"^\s*url\(\s*['""]?|['""]?\s*\)\s*$", string.Empty);
            if (Uri.TryCreate(src, UriKind.Absolute, out var uri) && uri.IsFile)
                src = uri.LocalPath;
            var path = _basePath != null && !Path.IsPathRooted(src) ? Path.Combine(_basePath, src) : src;
            if (!File.Exists(path))
                path = path.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path))
            {
                Trace.TraceWarning("external-graphic not found: " + src);
                return;
            }
            double naturalWidth, naturalHeight;
            Action<XGraphics, double, double, double, double> paint;
            if (path.EndsWith(".svg", StringComparison.OrdinalIgnoreCase))
            {
                var svg = XDocument.Load(path).Root;
                (naturalWidth, naturalHeight) = SvgPainter.Size(svg);
                paint = (g, px, py, pw, ph) => SvgPainter.Draw(g, svg, px, py, pw, ph);
            }
            else
            {
                var image = XImage.FromFile(path);
                (naturalWidth, naturalHeight) = (image.PointWidth, image.PointHeight);
                paint = (g, px, py, pw, ph) => g.DrawImage(image, px, py, pw, ph);
            }
            double? L(string a, string b, double whole) => ((string)e.Attribute(a) ?? (string)e.Attribute(b)) == "scale-to-fit" ? whole
                : FoToPdf.Length((string)e.Attribute(a) ?? (string)e.Attribute(b), whole, style.Size);
            double? w = L("content-width", "width", width), h = L("content-height", "height", naturalHeight);
            if (w == null && h == null && naturalWidth > width)
                w = width;
            double scaleX = w / naturalWidth ?? h / naturalHeight ?? 1, scaleY = h / naturalHeight ?? scaleX;
            double drawWidth = naturalWidth * scaleX, shift = style.Align == "center" ? (width - drawWidth) / 2 : style.Align == "end" || style.Align == "right" ? width - drawWidth : 0;
            output.Add(new Picture { X = x + shift, Width = drawWidth, Height = naturalHeight * scaleY, Paint = paint });
        }
    }
}
