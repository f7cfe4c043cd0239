/*
 * Makes every RawJsonContent subtype round-trip its JSON text. ReadJson reads the whole current
 * token into a new instance of the requested type and stores it as compact text in Json. WriteJson
 * writes that text back as a raw value.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Quarimex.Pos.Contracts.Data
{
    /// <summary>
    /// Reads a RawJsonContent from the JSON as it is (dates and decimals left as written) and writes it back unchanged.
    /// </summary>
    public class RawJsonContentConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => typeof(RawJsonContent).IsAssignableFrom(objectType);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A JSON null gives a null object rather than an instance with null Json.
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            // The reader's settings are saved and changed so that date-like strings stay strings,
            // not reformatted DateTime values. Numbers read as decimal, so 12345678901234567.89
            // keeps digits a double would lose. Both settings are restored afterwards.
            var (dateParseHandling, floatParseHandling) = (reader.DateParseHandling, reader.FloatParseHandling);
            reader.DateParseHandling = DateParseHandling.None;
            reader.FloatParseHandling = FloatParseHandling.Decimal;
            // The requested type must have a public parameterless constructor.
            var content = (RawJsonContent)Activator.CreateInstance(objectType);
            content.Json = JToken.ReadFrom(reader).ToString(Formatting.None);
            (reader.DateParseHandling, reader.FloatParseHandling) = (dateParseHandling, floatParseHandling);
            return content;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteRawValue(((RawJsonContent)value).Json);
        }
    }
}
