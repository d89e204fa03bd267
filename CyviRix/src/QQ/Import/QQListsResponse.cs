namespace CyviRix.QQ.Import
{
    using System.Collections.Generic;

    using System.Globalization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Container for three lists fetched together. Any list missing from the JSON stays null, not
    /// empty.
    /// </summary>
    public class QQLists
    {
        [JsonProperty("QQPolicies")]
        public List<QQPolicy> QQPolicies { get; set; }

        [JsonProperty("Policies")]
        public List<Datum> Policies { get; set; }

        [JsonProperty("Drivers")]
        public List<Driver> Drivers { get; set; }

        /// <summary>
        /// This is an instance method, but it ignores the instance and returns a new object. The
        /// caller still needs some instance to call it, and must use the return value.
        /// </summary>
        public QQLists FromJson(string json) => JsonConvert.DeserializeObject<QQLists>(json, ConverterQQLists.Settings);
    }

    /// <summary>
    /// Same rules as the other converters. A change here only affects QQLists.
    /// </summary>
    public static class ConverterQQLists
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
