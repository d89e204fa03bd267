/*
 * Maps one entry of a quick-quote reply's status list, holding a status code and its description
 * text.
 */
namespace CyviRix
{
    using Newtonsoft.Json;

    public class NatGenBFQuickQuoteStatusList
    {
        [JsonProperty("bfquickquote_status")]
        public string BfquickquoteStatus { get; set; }

        [JsonProperty("bfquickquote_status_desc")]
        public string BfquickquoteStatusDesc { get; set; }
    }
}
