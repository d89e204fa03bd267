/*
 * Reads and writes a JSON array of liability coverage rows, each carrying IDs, a limit or
 * deductible text and a nested CoverageDTO. FromJson and the ToJson extension both use
 * ConverterPDC.Settings, so data round-trips under one set of rules instead of the shared
 * Converter.Settings.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Globalization;

namespace CyviRix.QQ.Import
{
    public class PolicyDetailsLiabilityCoverageDTO
    {
        [JsonProperty("PolicyDetailsLiabilityCoverageID")]
        public int PolicyDetailsLiabilityCoverageID { get; set; }

        [JsonProperty("PolicyDetailsID")]
        public int PolicyDetailsID { get; set; }

        [JsonProperty("CoverageID")]
        public int CoverageID { get; set; }

        [JsonProperty("LOBID")]
        public int LOBID { get; set; }

        [JsonProperty("CovLimDed")]
        public string CovLimDed { get; set; }

        [JsonProperty("Coverage")]
        public CoverageDTO Coverage { get; set; }

        /// <summary>
        /// Deserializes a whole array, not a single object.
        /// </summary>
        public static List<PolicyDetailsLiabilityCoverageDTO> FromJson(string json) => JsonConvert.DeserializeObject<List<PolicyDetailsLiabilityCoverageDTO>>(json, ConverterPDC.Settings);
    }
    
    /// <summary>
    /// Adds ToJson as an extension on the list, so callers can write list.ToJson() with the same
    /// settings FromJson reads with.
    /// </summary>
    public static class SerializePDC
    {
        public static string ToJson(this List<PolicyDetailsLiabilityCoverageDTO> self) => JsonConvert.SerializeObject(self, ConverterPDC.Settings);
    }
    
    internal static class ConverterPDC
    {
        /// <summary>
        /// Ignore treats $id, $ref and $type keys as ordinary properties; DateParseHandling.None
        /// keeps date-like text as strings, so CovLimDed stays as sent; the ISO converter reads
        /// DateTime values as UTC when no offset is given.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = System.Globalization.DateTimeStyles.AssumeUniversal }
            },
        };
    }
}
