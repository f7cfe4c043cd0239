/*
 * Hashes a password to 64 lower-case hex characters, two per SHA-256 byte; a null password hashes
 * like the empty string.
 */
using System.Security.Cryptography;
using System.Text;

namespace jalneLio.Common
{
    public static class PasswordHelper
    {
        /// <summary>
        /// SHA-256 of the UTF-8 password, lower-case hex.
        /// </summary>
        public static string GetPasswordHash(string password)
        {
            using (var sha = SHA256.Create())
            {
                var sb = new StringBuilder();
                foreach (var b in sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? string.Empty)))
                {
                    // x2 pads each byte to two digits, so 10 becomes 0a.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
