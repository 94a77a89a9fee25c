using System;
using System.Security.Cryptography;
using System.Text;

namespace Talmevik.Common.Ultility
{
    /// <summary>
    /// Stored progress notes (ProgressData.RAW_NOTES) are AES-256-CBC with PKCS#7 padding under the
    /// fixed key below, written as Base64 of the 16-byte IV followed by the cipher text of the
    /// UTF-8 note.
    /// </summary>
    public static class EncryptedUtil
    {
        private const string KeyHex = "8b2c55098c69146a8049e9c44bc37195847ec25b8ad3b9da6ce30f3717623f1b";

        public static string DecryptText(string encryptedText)
        {
            if (string.IsNullOrEmpty(encryptedText))
            {
                return string.Empty;
            }
            var data = Convert.FromBase64String(encryptedText);
            var key = new byte[32];
            for (var i = 0; i < key.Length; i++)
            {
                key[i] = Convert.ToByte(KeyHex.Substring(i * 2, 2), 16);
            }
            var iv = new byte[16];
            Array.Copy(data, iv, iv.Length);
            using (var aes = Aes.Create())
            using (var decryptor = aes.CreateDecryptor(key, iv))
            {
                var plain = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                return Encoding.UTF8.GetString(plain);
            }
        }
    }
}
