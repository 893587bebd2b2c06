// Stand-in for IdeaBlade.Util.CryptoFns (not served by any registry): MD5 hashing and simple DES
// encryption done with the framework's crypto classes.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace IdeaBlade.Util
{
    public static class CryptoFns
    {
        /// <summary>The MD5 hash of the text in the given encoding, as lower-case hex.</summary>
        public static string MD5HashToString(string text, Encoding encoding)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(encoding.GetBytes(text ?? string.Empty)).Select(b => b.ToString("x2")));
        }

        /// <summary>DES in CBC mode; key and IV are the first and second eight bytes of the key text
        /// (the IV repeats the key when the text is shorter). Output is Base64.</summary>
        public static string SimpleDESEncrypt(string plainText, string key)
        {
            using (var des = Des(key))
            using (var enc = des.CreateEncryptor())
            {
                var bytes = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
                return Convert.ToBase64String(enc.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        public static string SimpleDESDecrypt(string cipherText, string key)
        {
            using (var des = Des(key))
            using (var dec = des.CreateDecryptor())
            {
                var bytes = Convert.FromBase64String(cipherText ?? string.Empty);
                return Encoding.UTF8.GetString(dec.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        private static DES Des(string key)
        {
            var k = Encoding.UTF8.GetBytes(key ?? string.Empty);
            if (k.Length < 8) throw new ArgumentException("The DES key text needs at least 8 bytes.", nameof(key));
            var des = DES.Create();
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.PKCS7;
            des.Key = k.Take(8).ToArray();
            des.IV = k.Length >= 16 ? k.Skip(8).Take(8).ToArray() : des.Key;
            return des;
        }
    }
}
