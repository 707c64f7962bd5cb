using System;
using System.Text;

namespace Aldario.Common.TypeConversions
{
    /// <summary>
    /// Re-reads text whose characters were decoded with the wrong single-byte code page, by mapping
    /// each character back to its byte and decoding that byte with the other page.
    /// </summary>
    public static class CodepageConverter
    {
        static CodepageConverter()
        {
            // .NET has the Windows code pages only once this provider is registered.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        public static string ConvertToCyrillicCodepage(string text)
        {
            return convertToCodepage(text, 1252, 1251);
        }
        public static string ConvertFromCyrillicToEuropeanCodepage(string text)
        {
            return convertToCodepage(text, 1251, 1252);
        }

        private static string convertToCodepage(string text, int srcCodePage, int destCodePage)
        {
            // Null is treated as empty, so the result is then empty, not an exception.
            if (null == text)
                text = string.Empty;

            // Characters the source page cannot represent become a replacement byte, so the round
            // trip is lossy for them.
            byte[] buf = Encoding.GetEncoding(srcCodePage).GetBytes(text);
            // Convert the buffer into a Unicode string.
            return Encoding.GetEncoding(destCodePage).GetString(buf);
        }

    }
}
