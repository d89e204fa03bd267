using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CyviRix.QQ.Import
{
    /// <summary>
    /// Every field is a string, including Effective and Expiration, so no date parsing or timezone
    /// shift happens. Callers must parse the dates themselves.
    /// </summary>
    public class QQPolicy
    {
        [JsonProperty("PolicyHoldersName")]
        public string PolicyHoldersName { get; set; }

        [JsonProperty("PolicyLineId")]
        public string PolicyLineId { get; set; }

        [JsonProperty("Effective")]
        public string Effective { get; set; }

        [JsonProperty("Expiration")]
        public string Expiration { get; set; }

        [JsonProperty("Lob")]
        public string Lob { get; set; }

        [JsonProperty("WritingCarrier")]
        public string WritingCarrier { get; set; }

        [JsonProperty("PolicyNumber")]
        public string PolicyNumber { get; set; }

        [JsonProperty("Status")]
        public string Status { get; set; }

        /// <summary>
        /// The ids are kept as strings. A numeric JSON value is converted to its text form, so
        /// equal ids can be compared as strings.
        /// </summary>
        [JsonProperty("LocationId")]
        public string LocationId { get; set; }

        [JsonProperty("EntityId")]
        public string EntityId { get; set; }

        [JsonProperty("PolicyQuoteId")]
        public string PolicyQuoteId { get; set; }

        [JsonProperty("PolicyDetailsId")]
        public string PolicyDetailsId { get; set; }

        /// <summary>
        /// Reads a single policy object, not an array. A JSON array here throws.
        /// </summary>
        public static QQPolicy FromJson(string json) => JsonConvert.DeserializeObject<QQPolicy>(json, ConverterQQPolicy.Settings);
    }

    /// <summary>
    /// Internal, so only this assembly can reuse these exact settings.
    /// </summary>
    internal static class ConverterQQPolicy
    {
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
            Converters = {
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
            },
        };
    }
}
