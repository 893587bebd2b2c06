// Stand-in for RT_FTP.AesHelper of the maker's RT_FTP library (not available): plain AES decryption
// of the stored SMTP credentials as RtEmail calls it. No key is written here: the key (base64, 16/24/32
// bytes) is read from the appSettings entry "RT_FTP.AesKey", or else from the environment variable
// RT_FTP_AES_KEY.
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace RT_FTP
{
    public static class AesHelper
    {
        public const string KeySettingName = "RT_FTP.AesKey";
        public const string KeyEnvironmentVariable = "RT_FTP_AES_KEY";

        /// <summary>Decrypts AES-CBC (PKCS7) cipher text with the configured key and the given IV; gives UTF-8 text.</summary>
        public static string Decrypt(byte[] cipherText, byte[] iv)
        {
            if (cipherText == null) throw new ArgumentNullException(nameof(cipherText));
            if (iv == null) throw new ArgumentNullException(nameof(iv));
            using (Aes aes = Aes.Create())
            {
                aes.Key = ReadKey();
                aes.IV = iv;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipherText, 0, cipherText.Length));
            }
        }

        private static byte[] ReadKey()
        {
            string key = ConfigurationManager.AppSettings[KeySettingName];
            if (string.IsNullOrEmpty(key)) key = Environment.GetEnvironmentVariable(KeyEnvironmentVariable);
            if (string.IsNullOrEmpty(key))
                throw new InvalidOperationException("AES key is not configured (appSetting " + KeySettingName + " or environment " + KeyEnvironmentVariable + ").");
            return Convert.FromBase64String(key);
        }
    }
}
