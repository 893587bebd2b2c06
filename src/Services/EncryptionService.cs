/*
 * Encrypts and decrypts strings with the IdeaBlade DES helpers, first turning the given key into
 * its MD5 hash string, so a value only decrypts with the same key it was encrypted with.
 */
using System.Text;
using IdeaBlade.Util;

namespace EntityServices.Services
{
	public static class EncryptionService
	{
		public static string Encrypt(string valueToEncrypt, string key)
		{
			string cryptKey = CryptoFns.MD5HashToString(key, Encoding.UTF8);
			string temp = CryptoFns.SimpleDESEncrypt(valueToEncrypt, cryptKey);

			return temp;
		}
		public static string Decrypt(string valueToDecrypt, string key)
		{
			string cryptKey = CryptoFns.MD5HashToString(key, Encoding.UTF8);
			string temp = CryptoFns.SimpleDESDecrypt(valueToDecrypt, cryptKey);

			return temp;
		}
	}
}
