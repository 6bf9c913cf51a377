/*
 * Converts strings to and from Base64 over UTF-8. Every '+' is written as the text _mas_ and
 * turned back before decoding, and null input gives an empty string in both directions.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO.IsolatedStorage;

namespace VelleLio.Silverlight.Base
{
    public class Security
    {
        private const string cryptoKey = "cryptoKey";

        private static readonly byte[] IV = new byte[] { 240, 3, 45, 29, 0, 76, 173, 59 };

        /// <summary>
        /// Descodifica en Base 64 el texto dado.
        /// </summary>
        public static String Base64Decode(string data)
        {
            if (data == null)
                return "";
            data = data.Replace("_mas_", "+");
            UTF8Encoding encoder = new UTF8Encoding();
            Decoder utf8Decode = encoder.GetDecoder();

            // Throws FormatException when the text, after restoring '+', is not valid Base64.
            byte[] todecode_byte = Convert.FromBase64String(data);
            int charCount = utf8Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
            char[] decoded_char = new char[charCount];
            utf8Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
            string result = new String(decoded_char);
            return result;
        }


        /// <summary>
        /// Codifica en Base 64 el string dado.
        /// </summary>
        public static string Base64Encode(string data)
        {
            if (data == null)
                return "";
            byte[] encData = new byte[data.Length];
            encData = System.Text.Encoding.UTF8.GetBytes(data);
            string returnValue = System.Convert.ToBase64String(encData);
            // Example: ">>>" encodes to "Pj4+" and is returned as "Pj4_mas_". Only '+' is
            // replaced; '/' and '=' stay as they are.
            return returnValue.Replace("+", "_mas_");
        }
    }
}
