/*
 * Holds the JSON settings shared by this namespace's serialization, along with two converters that
 * map between JSON strings and typed values. Settings registers CodeConverter for every Code
 * member plus an ISO date converter. ParseStringConverter is not registered and acts only where a
 * member names it in a JsonConverter attribute.
 */
namespace CyviRix.Olympus
{
    using System.Globalization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    internal static class Converter
    {
        /// <summary>
        /// Date parsing by the reader is off, so the IsoDateTimeConverter does the parsing for
        /// date-typed members; AssumeUniversal treats a timestamp with no offset as UTC.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters = 
            {
                CodeConverter.Singleton,
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
            },
        };
    }

    /// <summary>
    /// Reads a number sent as a JSON string into a long and writes a long back as a string; for
    /// example "2500" reads as 2500, and 2500 writes as "2500".
    /// </summary>
    internal class ParseStringConverter : JsonConverter
    {
        public override bool CanConvert(System.Type t) => t == typeof(long) || t == typeof(long?);

        public override object ReadJson(JsonReader reader, System.Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            // Text that long.TryParse rejects, such as "12.5" or "", ends in the exception below
            // instead of a default of 0.
            var value = serializer.Deserialize<string>(reader);
            if (long.TryParse(value, out long l))
            {
                return l;
            }
            throw new System.Exception("Cannot unmarshal type long");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            var value = (long)untypedValue;
            serializer.Serialize(writer, value.ToString());
            return;
        }

        public static readonly ParseStringConverter Singleton = new ParseStringConverter();
    }

    /// <summary>
    /// Maps the three upper-case strings COVERAGE, LIMIT and PERCENT to Code values and back; the
    /// match is exact, so "coverage" or any other text throws.
    /// </summary>
    internal class CodeConverter : JsonConverter
    {
        public override bool CanConvert(System.Type t) => t == typeof(Code) || t == typeof(Code?);

        public override object ReadJson(JsonReader reader, System.Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            var value = serializer.Deserialize<string>(reader);
            switch (value)
            {
                case "COVERAGE":
                    return Code.Coverage;
                case "LIMIT":
                    return Code.Limit;
                case "PERCENT":
                    return Code.Percent;
            }
            throw new System.Exception("Cannot unmarshal type Code");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            // A Code value outside the three cases falls through to the exception instead of
            // writing anything.
            var value = (Code)untypedValue;
            switch (value)
            {
                case Code.Coverage:
                    serializer.Serialize(writer, "COVERAGE");
                    return;
                case Code.Limit:
                    serializer.Serialize(writer, "LIMIT");
                    return;
                case Code.Percent:
                    serializer.Serialize(writer, "PERCENT");
                    return;
            }
            throw new System.Exception("Cannot marshal type Code");
        }

        public static readonly CodeConverter Singleton = new CodeConverter();
    }


}
