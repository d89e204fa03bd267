/*
 * Parsed reply from the PDF service: an error status string and, on success, the document data.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Globalization;

namespace PrinoNo.ACORD
{
    internal class AcordPDFResponse
    {

        [JsonProperty("data")]
        public ResponseData Data { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }


        /// <summary>
        /// DateParseHandling.None keeps date-like strings as plain strings. Unlike the request
        /// settings, null values are not skipped.
        /// </summary>
        internal static readonly JsonSerializerSettings jsonSerializerSettingsSettings =   new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
            },
        };

        /// <summary>
        /// A body that is the JSON literal null gives a null result.
        /// </summary>
        internal static AcordPDFResponse FromJson(string json) => JsonConvert.DeserializeObject<AcordPDFResponse>(json, jsonSerializerSettingsSettings);
    }





}
