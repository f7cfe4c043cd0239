using System.Globalization;

namespace jalneLio.Common.Helpers
{
    public static class Util
    {
        /// <summary>
        /// Сообщение по шаблону с параметрами; null, если шаблона нет.
        /// </summary>
        public static string GetMessage(string format, params object[] p)
        {
            return format == null ? null : string.Format(CultureInfo.InvariantCulture, format, p);
        }
    }
}
