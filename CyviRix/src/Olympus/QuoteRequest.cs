/*
 * Describes the body of a quote request as Newtonsoft.Json properties, with producer, contract
 * term, policy holders and locations nested as their own types.
 */
namespace CyviRix.Olympus
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public class QuoteRequest
    {
        [JsonProperty("producer")]
        public Producer Producer { get; set; }

        [JsonProperty("quoteType")]
        public string QuoteType { get; set; }

        [JsonProperty("effectiveDt")]
        public string EffectiveDt { get; set; }

        [JsonProperty("lineOfBusiness")]
        public string LineOfBusiness { get; set; }

        [JsonProperty("formType")]
        public string FormType { get; set; }

        [JsonProperty("electronicDocumentDelivery")]
        public bool ElectronicDocumentDelivery { get; set; }

        [JsonProperty("agencyAutoPolicy")]
        public bool AgencyAutoPolicy { get; set; }

        [JsonProperty("contractTerm")]
        public ContractTerm ContractTerm { get; set; }

        /// <summary>
        /// The only member omitted when null: a request with no other policies leaves the key out,
        /// while the remaining members, including the two bools, are always written.
        /// </summary>
        [JsonProperty("otherPolicy", NullValueHandling = NullValueHandling.Ignore)]
        public OtherPolicy[] OtherPolicy { get; set; }

        [JsonProperty("policyHolders")]
        public PolicyHolder[] PolicyHolders { get; set; }

        [JsonProperty("location")]
        public Location[] Location { get; set; }
    }
}
