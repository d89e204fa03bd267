using Newtonsoft.Json;

namespace CyviRix.SageSure
{
    public class QuoteRequest
    {
        [JsonProperty("carrier")]
        public string Carrier { get; set; }

        [JsonProperty("productType")]
        public string ProductType { get; set; }

        [JsonProperty("effectiveDate")]
        public string EffectiveDate { get; set; }

        [JsonProperty("referenceId")]
        public string ReferenceId { get; set; }

        [JsonProperty("agencyLocationCode")]
        public string AgencyLocationCode { get; set; }

        [JsonProperty("locationId")]
        public string LocationId { get; set; }

        [JsonProperty("property")]
        public Property Property { get; set; }

        [JsonProperty("inputs")]
        public Inputs Inputs { get; set; }

        [JsonProperty("losses")]
        public Losses Losses { get; set; }
    }
}
