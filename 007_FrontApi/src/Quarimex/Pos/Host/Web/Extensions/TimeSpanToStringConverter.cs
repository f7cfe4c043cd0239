/*
 * Newtonsoft converter that writes a TimeSpan as an XML Schema duration string and parses such
 * strings back. For example, 1 hour 30 minutes becomes "PT1H30M".
 */
using System;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Quarimex.Pos.Host.Web.Extensions
{
    public class TimeSpanToStringConverter : JsonConverter<TimeSpan>
    {
        public override void WriteJson(JsonWriter writer, TimeSpan value, JsonSerializer serializer)
        {
            JToken.FromObject(XmlConvert.ToString(value)).WriteTo(writer);
        }

        public override TimeSpan ReadJson(JsonReader reader, Type objectType, TimeSpan existingValue, bool hasExistingValue,
            JsonSerializer serializer)
        {
            var value = (string)reader.Value;
            // A null, empty or blank string reads as TimeSpan.Zero instead of failing.
            if (string.IsNullOrWhiteSpace(value))
                return TimeSpan.Zero;
            
            return XmlConvert.ToTimeSpan(value);
        }
    }
}
