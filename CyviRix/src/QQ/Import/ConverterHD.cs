namespace CyviRix.QQ.Import
{
    using System.Globalization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Shared settings. Nulls are skipped both ways, so a JSON null leaves the property at its
    /// default. Date strings without an offset are read as UTC.
    /// </summary>
    internal static class ConverterHD
    {
        /// <summary>
        /// Metadata keys such as "$type" and "$id" are treated as plain data, not as type or
        /// reference instructions.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
            },
        };
    }
}
