/*
 * Wraps one page of policy search rows with paging counts, a success flag, error and display
 * messages, and links. FromJson reads the whole envelope with the shared Converter.Settings.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace CyviRix.QQ.Import
{
    public class PolicySearchResultsDTO
    {
        /// <summary>
        /// Null when the JSON has no "Data" key; callers should check this before looping over it.
        /// </summary>
        [JsonProperty("Data")]
        public PolicySearchDTO[] Data { get; set; }

        [JsonProperty("PageNumber")]
        public int PageNumber { get; set; }

        [JsonProperty("PagesTotal")]
        public int PagesTotal { get; set; }

        [JsonProperty("TotalItems")]
        public int TotalItems { get; set; }

        /// <summary>
        /// When false, ErrorCode, ErrorMessage and DisplayMessage carry the reason; nothing here
        /// fills them or checks them.
        /// </summary>
        [JsonProperty("IsSuccess")]
        public bool IsSuccess { get; set; }

        [JsonProperty("ErrorCode")]
        public string ErrorCode { get; set; }

        [JsonProperty("ErrorMessage")]
        public string ErrorMessage { get; set; }

        [JsonProperty("DisplayMessage")]
        public string DisplayMessage { get; set; }

        [JsonProperty("Links")]
        public System.Collections.Generic.List<PageLink> Links { get; set; }

        [JsonProperty("Href")]
        public string Href { get; set; }

        /// <summary>
        /// A JSON literal null returns null instead of an envelope.
        /// </summary>
        public static PolicySearchResultsDTO FromJson(string json) => JsonConvert.DeserializeObject<PolicySearchResultsDTO>(json, Converter.Settings);
    }
}
