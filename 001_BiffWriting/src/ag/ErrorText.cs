using System;

namespace ag
{
    /// <summary>Texts of the cell error values and their BIFF codes.</summary>
    internal static class ErrorText
    {
        private static readonly byte[] codes = { 0x00, 0x07, 0x0F, 0x17, 0x1D, 0x24, 0x2A };
        private static readonly string[] texts = { "#NULL!", "#DIV/0!", "#VALUE!", "#REF!", "#NAME?", "#NUM!", "#N/A" };

        /// <summary>Number of known error texts.</summary>
        internal const byte lf = 7;

        /// <summary>Text of an error code; an unknown code gives "#N/A".</summary>
        internal static string FromCode(byte code)
        {
            int i = Array.IndexOf(codes, code);
            return i < 0 ? "#N/A" : texts[i];
        }

        internal static string lg(byte code)
        {
            return FromCode(code);
        }

        /// <summary>The i-th error text, in code order.</summary>
        internal static string lh(byte i)
        {
            return texts[i];
        }

        /// <summary>Code of an error text; 255 when the text is no known error.</summary>
        internal static byte lh(string text)
        {
            int i = Array.IndexOf(texts, text.ToUpperInvariant());
            return i < 0 ? (byte)255 : codes[i];
        }
    }
}
