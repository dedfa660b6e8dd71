// Part of the stand-in for the XSL-FO to PDF renderer (see FoToPdf.cs): PDFsharp finds no fonts by
// itself off Windows, so this resolver hands it TrueType files: Debian's DejaVu fonts (package
// fonts-dejavu-core), else the Windows fonts folder. Every family maps to the sans face the report uses.
using System;
using System.IO;
using PdfSharp.Fonts;

namespace FoRenderer
{
    internal sealed class FontFiles : IFontResolver
    {
        private static readonly object Gate = new object();

        private static readonly string[] Folders =
        {
            "/usr/share/fonts/truetype/dejavu",
            Path.Combine(Environment.GetEnvironmentVariable("WINDIR") ?? "C:\\Windows", "Fonts")
        };

        // [bold * 2 + italic]: DejaVu file names, then Windows ones.
        private static readonly string[] Faces = { "DejaVuSans|arial", "DejaVuSans-Oblique|ariali", "DejaVuSans-Bold|arialbd", "DejaVuSans-BoldOblique|arialbi" };

        /// <summary>Sets this resolver once, unless the program has set one of its own.</summary>
        public static void Install()
        {
            lock (Gate)
            {
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new FontFiles();
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            foreach (var name in Faces[(isBold ? 2 : 0) + (isItalic ? 1 : 0)].Split('|'))
                foreach (var folder in Folders)
                {
                    var file = Path.Combine(folder, name + ".ttf");
                    if (File.Exists(file))
                        return new FontResolverInfo(file);
                }
            throw new FileNotFoundException("No font file found for " + familyName + "; install fonts-dejavu-core.");
        }

        public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName);
    }
}
