/*
 * Reads the list of policies offered for import. Each has its quote, line and details ids, term
 * dates, line of business, carrier, number and status. FromJson needs a top-level JSON array and
 * uses ConverterIPL instead of the shared Converter.
 */
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CyviRix.QQ.Import
{
    public partial class ImportPolicyListDTO
    {
        [JsonProperty("PolicyQuoteId")]
        public int PolicyQuoteId { get; set; }

        [JsonProperty("PolicyLineId")]
        public int PolicyLineId { get; set; }

        [JsonProperty("PolicyDetailsId")]
        public int PolicyDetailsId { get; set; }

        /// <summary>
        /// Term dates stay as the text sent, because the ISO converter only acts on DateTime
        /// properties.
        /// </summary>
        [JsonProperty("Effective")]
        public string Effective { get; set; }

        [JsonProperty("Expiration")]
        public string Expiration { get; set; }

        [JsonProperty("Lob")]
        public string Lob { get; set; }

        [JsonProperty("LobCode")]
        public string LobCode { get; set; }

        [JsonProperty("WritingCarrier")]
        public string WritingCarrier { get; set; }

        [JsonProperty("PolicyNumber")]
        public string PolicyNumber { get; set; }

        [JsonProperty("Status")]
        public string Status { get; set; }
    }

    public partial class ImportPolicyListDTO
    {
        public static List<ImportPolicyListDTO> FromJson(string json) => JsonConvert.DeserializeObject<List<ImportPolicyListDTO>>(json, ConverterIPL.Settings);
    }

    internal static class ConverterIPL
    {
        /// <summary>
        /// Unlike Converter, this keeps the default null handling. A JSON null for one of the int
        /// ids is not skipped, and it makes the read throw.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal },
            },
        };
    }
}
