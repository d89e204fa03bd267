namespace CyviRix.QQ.Import
{
    using System;

    using System.Globalization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// One page of a paged result. If a page comes back with IsSuccess false, Data may be null.
    /// </summary>
    public class QQPoliciesByCustomer
    {
        [JsonProperty("Data")]
        public Datum[] Data { get; set; }

        [JsonProperty("PageNumber")]
        public long PageNumber { get; set; }

        [JsonProperty("PagesTotal")]
        public long PagesTotal { get; set; }

        [JsonProperty("TotalItems")]
        public long TotalItems { get; set; }

        [JsonProperty("IsSuccess")]
        public bool IsSuccess { get; set; }

        /// <summary>
        /// These are typed as object because the payload may send any JSON type. With
        /// DateParseHandling.None, a date-like value arrives as a string, not a DateTime.
        /// </summary>
        [JsonProperty("ErrorCode")]
        public object ErrorCode { get; set; }

        [JsonProperty("ErrorMessage")]
        public object ErrorMessage { get; set; }

        [JsonProperty("DisplayMessage")]
        public object DisplayMessage { get; set; }

        /// <summary>
        /// Kept as raw objects. No link structure is read from them.
        /// </summary>
        [JsonProperty("Links")]
        public object[] Links { get; set; }

        /// <summary>
        /// A missing or null "Href" leaves this null.
        /// </summary>
        [JsonProperty("Href")]
        public Uri Href { get; set; }
        
        public static QQPoliciesByCustomer FromJson(string json) => JsonConvert.DeserializeObject<QQPoliciesByCustomer>(json, ConverterQQPoliciesByCustomer.Settings);
    }

    /// <summary>
    /// One policy of the customer, with the fields of a policy summary (PolicyInfoDTO).
    /// </summary>
    public class Datum : PolicyInfoDTO
    {
    }

    public static class ConverterQQPoliciesByCustomer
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
