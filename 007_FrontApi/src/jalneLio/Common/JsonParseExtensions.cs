/*
 * Extension that deserializes a JSON string into T with Json.NET's default settings.
 */
using Newtonsoft.Json;

namespace jalneLio.Common
{
    public static class JsonParseExtensions
    {
        public static T FromJson<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
