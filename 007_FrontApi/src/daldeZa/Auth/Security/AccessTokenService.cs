/*
 * Issues and checks terminal access tokens of the form base64(JSON).base64(HMAC-SHA256 of the
 * first part). The key is drawn at random when the service is built, so tokens from another
 * instance or an earlier run of the process fail the check. DecryptAndCheck returns null for a
 * malformed token, a wrong signature or an expired token.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace daldeZa.Auth.Security
{
    /// <summary>
    /// Terminal access tokens: the token data in JSON signed with HMAC-SHA256 by a key of this process, valid for the given lifetime.
    /// </summary>
    public class AccessTokenService : IAccessTokenService<IAccessTokenData, IAccessToken>
    {
        private readonly byte[] key = new byte[32];
        private readonly TimeSpan lifetime;

        public AccessTokenService(TimeSpan lifetime)
        {
            this.lifetime = lifetime;
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(key);
            }
        }

        public string Encrypt(IAccessTokenData data)
        {
            // The data must be an ITerminalAccessToken, or the cast throws.
            var token = new TerminalAccessToken { TerminalId = ((ITerminalAccessToken)data).TerminalId, ExpiresUtc = DateTime.UtcNow + lifetime };
            var payload = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(token)));
            return payload + "." + Sign(payload);
        }

        public IAccessToken DecryptAndCheck(string token)
        {
            var parts = (token ?? string.Empty).Split('.');
            // The signature is checked before the payload is decoded, so only payloads this key
            // signed reach the JSON parser.
            if (parts.Length != 2 || !FixedTimeEquals(parts[1], Sign(parts[0])))
            {
                return null;
            }
            var result = JsonConvert.DeserializeObject<TerminalAccessToken>(Encoding.UTF8.GetString(Convert.FromBase64String(parts[0])));
            return result.ExpiresUtc > DateTime.UtcNow ? result : null;
        }

        private string Sign(string payload)
        {
            using (var hmac = new HMACSHA256(key))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(payload)));
            }
        }

        private static bool FixedTimeEquals(string left, string right)
        {
            // Different lengths make the result non-zero at once, and the loop compares every
            // character pair instead of stopping at the first mismatch.
            var difference = left.Length ^ right.Length;
            for (var i = 0; i < left.Length && i < right.Length; i++)
            {
                difference |= left[i] ^ right[i];
            }
            return difference == 0;
        }
    }
}
