/*
 * JSON request body for the PDF service: the form code, credentials, client and source labels, and
 * the form's fields.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Globalization;

namespace PrinoNo.ACORD
{
    internal class AcordPDFInfo
    {
        /// <summary>
        /// The form code comes from the fields' own FormId, so the two cannot disagree.
        /// </summary>
        public AcordPDFInfo(AcordFields acord)
        {
            FormId = AcordFormIdExtensions.ToString(acord.FormId);
            Fields = acord;
        }

        [JsonProperty("form_id")]
        public string FormId { get; private set; }
        [JsonProperty("api_key")]
        public string ApiKey { get; set; }
        [JsonProperty("qrid")]
        public string QRId { get; set; }
        [JsonProperty("lead")]
        public string ClientId { get; set; }
        [JsonProperty("source")]
        public string SourceName { get; set; }
        /// <summary>
        /// Json.NET writes the runtime type's properties, so the derived form's fields appear here.
        /// </summary>
        [JsonProperty("fields")]
        public AcordFields Fields { get; private set; }

        /// <summary>
        /// Null properties are left out of the JSON, so unset values such as QRId are not sent.
        /// </summary>
        internal static readonly JsonSerializerSettings jsonSerializerSettingsSettings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
            }
        };

    }
}
