using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace GarneLio.GTD.Common.Localization
{
    /// <summary>
    /// Texts of a feature, read from the translation files under Localization\{feature} next to
    /// the program: &lt;Translation Key=".." Text=".."/&gt; elements.
    /// </summary>
    public static class TranslationProvider
    {
        /// <summary>
        /// The text of the key in the file; the key itself when the file or the key is missing.
        /// </summary>
        public static string GetTranslation(string feature, string key, string fileName)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Localization", feature, fileName);
            if (!File.Exists(path))
                return key;
            return XDocument.Load(path).Descendants("Translation")
                .FirstOrDefault(item => (string)item.Attribute("Key") == key)?.Attribute("Text")?.Value ?? key;
        }
    }

    public static class LocalizationConstants
    {
        public const string PerformanceDataFeature = "PerformanceData";
    }
}
