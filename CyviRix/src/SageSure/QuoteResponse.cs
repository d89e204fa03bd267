using Newtonsoft.Json;

namespace CyviRix.SageSure
{
    /// <summary>
    /// The rated quote: its id and portal link, the eligibility blocks, the rate results (the
    /// premium is the "TotalPremium" result) and the errors of each stage.
    /// </summary>
    public class QuoteResponse
    {
        [JsonProperty("agentPortalLink")]
        public string AgentPortalLink { get; set; }

        [JsonProperty("carrier")]
        public string Carrier { get; set; }

        [JsonProperty("quoteId")]
        public string QuoteId { get; set; }

        [JsonProperty("eligibility")]
        public Eligibility Eligibility { get; set; }

        [JsonProperty("rateResults")]
        public RateResult[] RateResults { get; set; }

        [JsonProperty("stages")]
        public Stages Stages { get; set; }

        public static QuoteResponse FromJson(string json) => JsonConvert.DeserializeObject<QuoteResponse>(json, Converter.Settings);
    }
}
