/*
 * Serializes any object to a JSON string with Json.NET's default settings.
 */
using Newtonsoft.Json;

namespace jalneLio.Common;

public static class JsonExtensions
{
    public static string ToJson(this object value)
    {
        return JsonConvert.SerializeObject(value);
    }
}
