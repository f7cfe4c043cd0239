/*
 * Null-safe trimming and a search for the first control character in a string.
 */
namespace jalneLio.Common
{
    public static class EncodingHelper
    {
        public static string Trim(string value)
        {
            return value?.Trim();
        }

        /// <summary>
        /// The string is enumerated directly, so the value must not be null.
        /// </summary>
        public static bool TryGetControlChar(string value, out char controlChar)
        {
            foreach (var c in value)
            {
                if (char.IsControl(c))
                {
                    controlChar = c;
                    return true;
                }
            }

            controlChar = default(char);
            return false;
        }
    }
}
