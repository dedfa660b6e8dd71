// Stand-in for the XSL-FO to PDF renderer that PdfCreator handed its FO to; no registry here serves one.
// It lays out the XSL-FO subset that the report stylesheet writes and draws it with PDFsharp:
// simple-page-master (page size, margin), page-sequence/flow, block (font family, size and weight,
// text-align, space-after), table (fixed column widths, padding) and external-graphic (SVG drawn through
// SvgPainter). Text wraps at spaces, pages follow when full.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace FoRenderer
{
    /// <summary>Renders an XSL-FO document to a PDF.</summary>
    public static class FoToPdf
    {
        internal static readonly XNamespace Fo = "http://www.w3.org/1999/XSL/Format";

        /// <summary>Reads the FO from <paramref name="foStream"/> and writes the PDF to <paramref name="pdf"/>, which stays open.</summary>
        /// <param name="basePath">Folder against which relative external-graphic sources are resolved.</param>
        public static void Render(Stream foStream, Stream pdf, string basePath)
        {
            var fo = XDocument.Load(foStream);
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

        /// <summary>A colour given as #rgb, #rrggbb or a name; null for none.</summary>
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
        public bool Bold;

        public Style With(XElement e)
        {
            var s = (Style)this.MemberwiseClone();
            string A(string name) => (string)e.Attribute(name);
            if (A("font-family") != null)
                s.Family = A("font-family").Split(',')[0].Trim(' ', '\'', '"');
            if (A("font-size") != null)
                s.Size = FoToPdf.Length(A("font-size"), this.Size, this.Size) ?? this.Size;
            if (A("font-weight") != null)
                s.Bold = A("font-weight") == "bold";
            if (A("text-align") != null)
                s.Align = A("text-align");
            return s;
        }

        public double Leading => this.Size * 1.2;
    }

    /// <summary>A piece of the flow with its height, drawn at a given left edge and top.</summary>
    internal abstract class Item
    {
        public double Height;
        public abstract void Draw(XGraphics g, double x, double y);
    }

    internal sealed class Spacer : Item
    {
        public override void Draw(XGraphics g, double x, double y) { }
    }

    internal sealed class Word
    {
        public string Text;
        public XFont Font;
        public double Width, Leading, Size;
        public bool Space;
    }

    internal sealed class TextLine : Item
    {
        public readonly List<(double X, string Text, XFont Font)> Runs = new List<(double, string, XFont)>();
        public double Baseline;

        public override void Draw(XGraphics g, double x, double y)
        {
            foreach (var r in this.Runs)
                g.DrawString(r.Text, r.Font, XBrushes.Black, x + r.X, y + this.Baseline, XStringFormats.BaseLineLeft);
        }
    }

    internal sealed class Picture : Item
    {
        public double X, Width;
        public XElement Svg;
        public override void Draw(XGraphics g, double x, double y) => SvgPainter.Draw(g, this.Svg, x + this.X, y, this.Width, this.Height);
    }

    internal sealed class Row : Item
    {
        public readonly List<Cell> Cells = new List<Cell>();

        public override void Draw(XGraphics g, double x, double y)
        {
            foreach (var c in this.Cells)
            {
                double top = y + c.Pad;
                foreach (var item in c.Content)
                {
                    item.Draw(g, x + c.X + c.Pad, top);
                    top += item.Height;
                }
            }
        }
    }

    internal sealed class Cell
    {
        public double X, Pad;
        public List<Item> Content;
    }

    /// <summary>Puts the laid-out items on pages of one page master.</summary>
    internal sealed class Pager
    {
        private readonly PdfDocument _document;
        private readonly double _pageWidth, _pageHeight, _margin;
        private XGraphics _graphics;
        private double _y;

        public readonly double Width;

        public Pager(PdfDocument document, XElement master)
        {
            _document = document;
            _pageWidth = FoToPdf.Length((string)master?.Attribute("page-width")) ?? 595.28;
            _pageHeight = FoToPdf.Length((string)master?.Attribute("page-height")) ?? 841.89;
            // Only the first length of the margin attribute is read, and it is used on all four
            // sides, unlike XSL-FO, where margin takes up to four values like CSS and margin-top
            // and the other sides can each be set; none of these are read here.
            _margin = FoToPdf.Length((string)master?.Attribute("margin"), _pageWidth) ?? 0;
            this.Width = _pageWidth - 2 * _margin;
        }

        private void NewPage()
        {
            _graphics?.Dispose();
            var page = _document.AddPage();
            page.Width = XUnit.FromPoint(_pageWidth);
            page.Height = XUnit.FromPoint(_pageHeight);
            _graphics = XGraphics.FromPdfPage(page);
            _y = _margin;
        }

        public void Place(List<Item> items)
        {
            this.NewPage();
            foreach (var item in items)
            {
                if (_y + item.Height > _pageHeight - _margin && _y > _margin)
                    this.NewPage();
                if (!(item is Spacer && _y == _margin))
                {
                    item.Draw(_graphics, _margin, _y);
                    _y += item.Height;
                }
            }
            _graphics.Dispose();
        }
    }

    /// <summary>Turns FO elements into items of a given width: words into lines, rows into cells.</summary>
    internal sealed class Layout
    {
        private readonly string _basePath;
        private readonly XGraphics _measure = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards);
        private readonly Dictionary<string, XFont> _fonts = new Dictionary<string, XFont>();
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
                this.Flush(style, x, width, output);
                switch (e.Name.LocalName)
                {
                    case "table":
                        this.Block(e, s, x, width, output, this.Table);
                        break;
                    case "external-graphic":
                        this.Graphic(e, s, x, width, output);
                        break;
                    default:
                        this.Block(e, s, x, width, output, this.Children);
                        break;
                }
            }
            this.Flush(style, x, width, output);
        }

        private void Text(string text, Style style)
        {
            var key = style.Family + style.Size + style.Bold;
            if (!_fonts.TryGetValue(key, out var font))
                _fonts[key] = font = new XFont(style.Family, style.Size, style.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
            foreach (Match m in Regex.Matches(text, @"\s+|\S+"))
            {
                if (char.IsWhiteSpace(m.Value[0]))
                {
                    _gap = true;
                    continue;
                }
                _words.Add(new Word { Text = m.Value, Font = font, Size = style.Size, Leading = style.Leading,
                    Width = _measure.MeasureString(m.Value, font).Width, Space = _gap });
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
            // A justify alignment falls through to a shift of zero and is drawn like start, unlike
            // XSL-FO, which spreads the words of a justified line over the full width.
            double shift = style.Align == "center" ? (width - used) / 2 : style.Align == "end" || style.Align == "right" ? width - used : 0;
            double height = words.Max(w => w.Word.Leading), size = words.Max(w => w.Word.Size);
            var line = new TextLine { Height = height, Baseline = (height - size) / 2 + size * 0.8 };
            foreach (var (word, left) in words)
            {
                var last = line.Runs.Count - 1;
                if (last >= 0 && line.Runs[last].Font == word.Font && word.Space)
                    line.Runs[last] = (line.Runs[last].X, line.Runs[last].Text + " " + word.Text, word.Font);
                else
                    line.Runs.Add((x + shift + left, word.Text, word.Font));
            }
            return line;
        }

        /// <summary>A block-level element: its content, then the space after it.</summary>
        private void Block(XElement e, Style style, double x, double width, List<Item> output, Action<XElement, Style, double, double, List<Item>> content)
        {
            content(e, style, x, width, output);
            var after = FoToPdf.Length((string)e.Attribute("space-after"), width, style.Size);
            if (after > 0)
                output.Add(new Spacer { Height = after.Value });
        }

        private void Table(XElement table, Style style, double x, double width, List<Item> output)
        {
            var columns = table.Elements(FoToPdf.Fo + "table-column").Select(c => FoToPdf.Length((string)c.Attribute("column-width"), width, style.Size) ?? 0).ToList();
            foreach (var body in table.Elements(FoToPdf.Fo + "table-body"))
                foreach (var row in body.Elements(FoToPdf.Fo + "table-row"))
                    output.Add(this.Row(row, style.With(body).With(row), x, columns));
        }

        private Row Row(XElement row, Style style, double x, List<double> columns)
        {
            var result = new Row();
            int column = 0;
            foreach (var e in row.Elements(FoToPdf.Fo + "table-cell"))
            {
                var cell = new Cell { X = x + columns.Take(column).Sum(), Pad = FoToPdf.Length((string)e.Attribute("padding")) ?? 0, Content = new List<Item>() };
                this.Children(e, style.With(e), 0, columns[column] - 2 * cell.Pad, cell.Content);
                result.Height = Math.Max(result.Height, cell.Content.Sum(i => i.Height) + 2 * cell.Pad);
                result.Cells.Add(cell);
                column++;
            }
            return result;
        }

        /// <summary>An SVG image on a line of its own, content-width wide (else its own size within the width).</summary>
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
            var svg = XDocument.Load(path).Root;
            var (naturalWidth, naturalHeight) = SvgPainter.Size(svg);
            double drawWidth = Math.Min(FoToPdf.Length((string)e.Attribute("content-width"), width, style.Size) ?? naturalWidth, width);
            double shift = style.Align == "center" ? (width - drawWidth) / 2 : style.Align == "end" || style.Align == "right" ? width - drawWidth : 0;
            output.Add(new Picture { X = x + shift, Width = drawWidth, Height = naturalHeight * drawWidth / naturalWidth, Svg = svg });
        }
    }
}
