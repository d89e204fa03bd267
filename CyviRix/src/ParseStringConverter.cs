/*
 * A Newtonsoft.Json converter that reads long and long? values from JSON strings and writes them
 * back as strings, so "42" reads as 42 and 42 writes as "42". The shared Singleton lets serializer
 * settings reuse one instance.
 */
using System;
using Newtonsoft.Json;

namespace CyviRix
{
    class ParseStringConverter : JsonConverter
    {
        public override bool CanConvert(Type t) => t == typeof(long) || t == typeof(long?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            // The token is read as a string first. Text that is not a 64-bit integer, such as
            // "4.5", "abc" or a value past Int64.MaxValue, reaches the exception below.
            var value = serializer.Deserialize<string>(reader);
            long l;
            if (Int64.TryParse(value, out l))
            {
                return l;
            }
            throw new Exception("Cannot unmarshal type long");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            // A null value is written as a JSON null, not as an empty string.
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            // The unboxing cast accepts only a boxed long. The number is written in its decimal
            // string form.
            var value = (long)untypedValue;
            serializer.Serialize(writer, value.ToString());
            return;
        }

        public static readonly ParseStringConverter Singleton = new ParseStringConverter();
    }
}
