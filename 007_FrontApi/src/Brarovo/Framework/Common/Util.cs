namespace Brarovo.Framework.Common
{
    public static class Util
    {
        /// <summary>
        /// Hides a secret for logs: keeps its first and last characters.
        /// </summary>
        public static string Mask(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            return value.Length <= 2 ? new string('*', value.Length) : value[0] + new string('*', value.Length - 2) + value[value.Length - 1];
        }
    }
}
