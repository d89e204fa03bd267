/*
 * Reads a declined quick-quote reply into a typed object so its status list can be inspected;
 * FromJson uses the same NatGenConverter.Settings as the successful-quote reader.
 */
using System;

using Newtonsoft.Json;

namespace CyviRix
{
    /// <summary>
    /// Same as the quote reply minus quote_set, used to read the status message of a declined
    /// request.
    /// </summary>
    public class NatGenBFResponseDecline
    {
        [JsonProperty("quickquote_id")]
        public string QuickquoteId { get; set; }

        [JsonProperty("api_partner_id")]
        public string ApiPartnerId { get; set; }

        [JsonProperty("req_agency_id")]
        public string ReqAgencyId { get; set; }

        [JsonProperty("platform_id")]
        public string PlatformId { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        /// <summary>
        /// Held as a string, like the quote reply, so leading zeros and the ZIP+4 hyphen survive.
        /// </summary>
        [JsonProperty("zip")]
        public string Zip { get; set; }

        [JsonProperty("bfquickquote_status_list")]
        public NatGenBFQuickQuoteStatusList[] BfquickquoteStatusList { get; set; }

        /// <summary>
        /// DateTimeOffset keeps the UTC offset carried in the timestamp text.
        /// </summary>
        [JsonProperty("bfquickquote_timestamp")]
        public DateTimeOffset BfquickquoteTimestamp { get; set; }

        /// <summary>
        /// Malformed JSON makes JsonConvert throw, while a bare JSON null gives back null.
        /// </summary>
        public static NatGenBFResponseDecline FromJson(string json) => JsonConvert.DeserializeObject<NatGenBFResponseDecline>(json, NatGenConverter.Settings);
    }
}
