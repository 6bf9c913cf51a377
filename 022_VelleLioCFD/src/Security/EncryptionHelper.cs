using System;
using System.Security.Cryptography;
using System.Text;


namespace VelleLio.CFD.Security
{
    public static class EncryptionHelper
    {
        private const string cryptoKey = "cryptoKey";
        private static readonly byte[] IV = { 240, 3, 45, 29, 0, 76, 173, 59 };

        /// <summary>   Encrypts a string using cryptoKey to encrypt and decrypt the string. </summary>
        ///
        /// <param name="s">    The string.</param>
        ///
        /// <returns>   A string. </returns>
        public static string Encrypt(string s)
        {
            if (s == null || s.Length == 0)
            {
                return String.Empty;
            }

            string cipher = String.Empty;
            Byte[] b = Encoding.ASCII.GetBytes(s);
            TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
            DES.Key = MD5.ComputeHash(Encoding.ASCII.GetBytes(cryptoKey));
            DES.IV = IV;
            cipher = Convert.ToBase64String(DES.CreateEncryptor().TransformFinalBlock(b, 0, b.Length));

            return cipher;
        }

        /// <summary>   Decrypts a string using cryptoKey to encrypt and decrypt the string. </summary>
        ///
        /// <param name="s">    The string to be decrypted.</param>
        ///
        /// <returns>   A decrypted string. </returns>
        public static string Decrypt(string s)
        {
            if (s == null || s.Length == 0 || s=="|||")
            {
                return String.Empty;
            }

            string decryptedData = String.Empty;
            Byte[] b = Convert.FromBase64String(s);
            TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
            DES.Key = MD5.ComputeHash(Encoding.ASCII.GetBytes(cryptoKey));
            DES.IV = IV;
            decryptedData = Encoding.ASCII.GetString(DES.CreateDecryptor().TransformFinalBlock(b, 0, b.Length));
            return decryptedData;
        }

        /// <summary>   Decodes a Base64 encoded string. </summary>
        ///
        /// <param name="data"> The string to be decoded.</param>
        ///
        /// <returns>   A decoded string. </returns>
        public static string Base64Decode(string data)
        {
            UTF8Encoding encoder = new UTF8Encoding();
            Decoder utf8Decode = encoder.GetDecoder();
            byte[] todecode_byte = Convert.FromBase64String(data);
            int charCount = utf8Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
            char[] decoded_char = new char[charCount];
            utf8Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
            string result = new String(decoded_char);
            return result;
        }

        /// <summary>   Encodes a string to Base64. </summary>
        ///
        /// <param name="data"> The string to be encoded.</param>
        ///
        /// <returns>   An encoded string. </returns>
        public static string Base64Encode(string data)
        {
            byte[] encData_byte = new byte[data.Length];
            encData_byte = System.Text.Encoding.UTF8.GetBytes(data);
            string encodedData = Convert.ToBase64String(encData_byte);
            return encodedData;
        }
    }
}
