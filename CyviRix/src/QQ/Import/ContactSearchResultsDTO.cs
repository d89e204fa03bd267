/*
 * Holds one page of contact search hits: the rows in Data, the paging counters, the success and
 * error fields, and page links. FromJson reads it with the shared Converter settings.
 */
namespace CyviRix.QQ.Import
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public partial class ContactSearchResultsDTO
    {
        /// <summary>
        /// Each element is parsed as a ContactSearchDTO. A null Data key is skipped and leaves the
        /// array null rather than empty.
        /// </summary>
        [JsonProperty("Data")]
        public ContactSearchDTO[] Data { get; set; }

        [JsonProperty("PageNumber")]
        public int PageNumber { get; set; }

        [JsonProperty("PagesTotal")]
        public int PagesTotal { get; set; }

        [JsonProperty("TotalItems")]
        public int TotalItems { get; set; }

        [JsonProperty("IsSuccess")]
        public bool IsSuccess { get; set; }

        [JsonProperty("ErrorCode")]
        public string ErrorCode { get; set; }

        [JsonProperty("ErrorMessage")]
        public string ErrorMessage { get; set; }

        [JsonProperty("DisplayMessage")]
        public string DisplayMessage { get; set; }

        [JsonProperty("Links")]
        public PageLink[] Links { get; set; }

        [JsonProperty("Href")]
        public string Href { get; set; }
    }

    public partial class ContactSearchResultsDTO
    {
        public static ContactSearchResultsDTO FromJson(string json) => JsonConvert.DeserializeObject<ContactSearchResultsDTO>(json, Converter.Settings);
    }
}
