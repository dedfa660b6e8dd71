using System;

namespace GarneLio.GTD.Common.Converters
{
    public static class StringBase64Converter
    {
        /// <summary>
        /// The bytes that the base-64 string encodes; throws FormatException for any other text.
        /// </summary>
        public static byte[] ConvertFromBase64String(string value)
        {
            return Convert.FromBase64String(value);
        }
    }
}
