/*
 * Maps the top-level quick-quote reply: the identifiers echoed back, the property address, a
 * status list and the priced tiers. FromJson reads it with the shared NatGenConverter settings, so
 * unknown members are skipped and JSON nulls leave properties at their defaults.
 */
using System;

using Newtonsoft.Json;

namespace CyviRix
{
    public class NatGenBFResponse
    {
        /// <summary>
        /// Stored as the recorded quote's PolicyId for each eligible tier.
        /// </summary>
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
        /// Kept as text, so a leading zero ("01234") and a ZIP+4 ("32801-1234") come through as sent.
        /// </summary>
        [JsonProperty("zip")]
        public string Zip { get; set; }

        /// <summary>
        /// The flood service reads only the first entry, and its description decides between
        /// success and decline.
        /// </summary>
        [JsonProperty("bfquickquote_status_list")]
        public NatGenBFQuickQuoteStatusList[] BfquickquoteStatusList { get; set; }

        [JsonProperty("bfquickquote_timestamp")]
        public DateTimeOffset BfquickquoteTimestamp { get; set; }

        [JsonProperty("quote_set")]
        public NatGenBFQuoteSet[] QuoteSet { get; set; }

        public static NatGenBFResponse FromJson(string json) => JsonConvert.DeserializeObject<NatGenBFResponse>(json, NatGenConverter.Settings);
    }
}
