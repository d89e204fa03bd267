/*
 * Five static classes each hold one shared, read-only Newtonsoft.Json settings object, and the
 * five objects differ in only one option. In all of them, metadata properties such as "$type" or
 * "$id" are read as plain data. Date-like strings are not turned into dates while the JSON is
 * being read. The ISO date converter treats any timestamp without an offset as UTC. Only
 * ConverterAddressData keeps the default null handling.
 */
using Newtonsoft.Json;
using System.Globalization;

namespace CyviRix.QQ.Import
{
    internal static class ConverterAddressData
    {
        /// <summary>
        /// NullValueHandling is not set here, so null members are written out as JSON null. A JSON
        /// null read back also overwrites the target property with null.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters = {
                new Newtonsoft.Json.Converters.IsoDateTimeConverter
                {
                    // Example: "2021-04-01T10:00:00" has no offset, so it is read as 10:00 UTC
                    // rather than 10:00 in the machine's zone.
                    DateTimeStyles = DateTimeStyles.AssumeUniversal,
                },
            },
        };
    }

    internal static class BasicSearchConverter
    {
        /// <summary>
        /// Ignoring nulls leaves null members out of the serialized output. A JSON null being read
        /// is skipped, so the property keeps whatever value it already had.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
            Converters = {
                new Newtonsoft.Json.Converters.IsoDateTimeConverter
                {
                    DateTimeStyles = DateTimeStyles.AssumeUniversal,
                },
            },
        };
    }

    internal static class ConverterPI
    {
        /// <summary>
        /// The same options as BasicSearchConverter, including null skipping.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
            Converters = {
                new Newtonsoft.Json.Converters.IsoDateTimeConverter
                {
                    DateTimeStyles = DateTimeStyles.AssumeUniversal,
                },
            },
        };
    }

    internal static class ConverterPolicy
    {
        /// <summary>
        /// The same options as BasicSearchConverter, including null skipping.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
            Converters = {
                new Newtonsoft.Json.Converters.IsoDateTimeConverter
                {
                    DateTimeStyles = DateTimeStyles.AssumeUniversal,
                },
            },
        };
    }

    internal static class ConverterPolicyNamedInsured
    {
        /// <summary>
        /// The same options as BasicSearchConverter, including null skipping.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
            Converters = {
                new Newtonsoft.Json.Converters.IsoDateTimeConverter
                {
                    DateTimeStyles = DateTimeStyles.AssumeUniversal,
                },
            },
        };
    }
}
