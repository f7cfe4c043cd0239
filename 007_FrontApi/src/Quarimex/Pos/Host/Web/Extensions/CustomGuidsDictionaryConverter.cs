/*
 * Converts a dictionary from Guid to optional Guid to and from a JSON array of Key/Value objects
 * for Newtonsoft serialization. WriteJson writes one object per entry. ReadJson walks the array
 * and passes each object to AddToDictionary, which collects the Key and Value properties and adds
 * the pair when the object closes.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Quarimex.Pos.Host.Web.Extensions
{
    public sealed class CustomGuidsDictionaryConverter : JsonConverter<Dictionary<Guid, Guid?>>
    {
        private const string KeyName = "Key";
        private const string ValueName = "Value";

        public override void WriteJson(
            JsonWriter writer,
            Dictionary<Guid, Guid?> value,
            JsonSerializer serializer)
        {
            writer.WriteStartArray();
            // An entry mapping a to null is written as {"Key":a,"Value":null}, in the dictionary's
            // key order.
            foreach (var key in value.Keys)
            {
                writer.WriteStartObject();
                writer.WritePropertyName(KeyName);
                serializer.Serialize(writer, key);
                writer.WritePropertyName(ValueName);
                serializer.Serialize(writer, value[key]);
                writer.WriteEndObject();
            }
            writer.WriteEndArray();
        }

        public override Dictionary<Guid, Guid?> ReadJson(
            JsonReader reader,
            Type objectType,
            Dictionary<Guid, Guid?> existingValue,
            bool hasExistingValue,
            JsonSerializer serializer)
        {
            // A JSON null gives a null dictionary rather than an empty one. Otherwise the reader
            // is expected to sit on the array start.
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            var result = new Dictionary<Guid, Guid?>();
            while (reader.Read())
            {
                // Reading stops at the array's closing bracket, and AddToDictionary skips tokens
                // inside it that are not objects.
                if (reader.TokenType == JsonToken.EndArray)
                {
                    return result;
                }

                AddToDictionary(reader, result, serializer);
            }

            return result;
        }

        private static void AddToDictionary(JsonReader reader, IDictionary<Guid, Guid?> result, JsonSerializer serializer)
        {
            if (reader.TokenType != JsonToken.StartObject)
            {
                return;
            }
            var keyFound = false;
            var key = default(Guid);
            var value = default(Guid?);
            while (reader.Read())
            {
                // An object without Key is dropped, and a missing Value stays null. A key already
                // in the dictionary makes Add throw.
                if (reader.TokenType == JsonToken.EndObject)
                {
                    if (keyFound)
                    {
                        result.Add(key, value);
                    }
                    return;
                }

                // Any property other than Key or Value throws. If Key appears twice, the last one
                // wins.
                var propertyName = reader.Value?.ToString();
                switch (propertyName)
                {
                    case KeyName:
                        // Moves from the property name to its value token, so Deserialize reads
                        // the value itself.
                        reader.Read();
                        key = serializer.Deserialize<Guid>(reader);
                        keyFound = true;
                        break;
                    case ValueName:
                        reader.Read();
                        value = serializer.Deserialize<Guid?>(reader);
                        break;
                    default:
                        throw new InvalidOperationException("Unknown json property name '" + propertyName +
                                                            "', expected 'Key' or 'Value'");
                }
            }
        }
    }
}
