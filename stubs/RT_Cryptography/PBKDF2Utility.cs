// Stand-in for RT_Cryptography.PBKDF2Utility of the maker's RT_Cryptography library (not available):
// salted PBKDF2 password hashing as EmployeeService.EncryptString / LogIn call it.
using System;
using System.Security.Cryptography;

namespace RT_Cryptography
{
    public static class PBKDF2Utility
    {
        private const int SaltSize = 16;
        private const int HashSize = 32;
        private const int Iterations = 10000;

        /// <summary>Hashes the password with a new random salt; the result is "iterations:salt:hash" (base64 parts).</summary>
        public static string GetHashPassword(string password)
        {
            byte[] salt = new byte[SaltSize];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
            byte[] hash = Derive(password, salt, Iterations, HashSize);
            return Iterations + ":" + Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(hash);
        }

        /// <summary>True when the password hashes, with the stored salt and iterations, to the stored hash.</summary>
        public static bool IsValidPassword(string password, string hashedPassword)
        {
            if (password == null || string.IsNullOrEmpty(hashedPassword)) return false;
            string[] parts = hashedPassword.Split(':');
            if (parts.Length != 3 || !int.TryParse(parts[0], out int iterations) || iterations <= 0) return false;
            byte[] salt, expected;
            try
            {
                salt = Convert.FromBase64String(parts[1]);
                expected = Convert.FromBase64String(parts[2]);
            }
            catch (FormatException)
            {
                return false;
            }
            byte[] actual = Derive(password, salt, iterations, expected.Length);
            int diff = actual.Length ^ expected.Length;
            for (int i = 0; i < actual.Length && i < expected.Length; i++) diff |= actual[i] ^ expected[i];
            return diff == 0;
        }

        private static byte[] Derive(string password, byte[] salt, int iterations, int size)
        {
            using (var pbkdf2 = new Rfc2898DeriveBytes(password, salt, iterations, HashAlgorithmName.SHA256))
                return pbkdf2.GetBytes(size);
        }
    }
}
