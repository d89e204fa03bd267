/*
 * Maps the JSON of a prior insurance policy and of an account record onto plain classes for
 * Newtonsoft.Json, with each member bound to its camel-case key by JsonProperty. Apart from the
 * carrier, every member is left out of serialized output when null and skipped when the JSON gives
 * null.
 */
namespace CyviRix.Heritage {
    using Newtonsoft.Json;

    #region Response

    public class PriorPolicy
    {
        /// <summary>
        /// The only member here that is written even when null, as an explicit JSON null.
        /// </summary>
        [JsonProperty("carrier")]
        public string Carrier;

        [JsonProperty("policyNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string PolicyNumber;

        [JsonProperty("liabilityLimit", NullValueHandling = NullValueHandling.Ignore)]
        public CodeName LiabilityLimit;

        [JsonProperty("expirationDate", NullValueHandling = NullValueHandling.Ignore)]
        public string ExpirationDate;

        [JsonProperty("effectiveDate", NullValueHandling = NullValueHandling.Ignore)]
        public string EffectiveDate;
    }

    /// <summary>
    /// All seven properties carry NullValueHandling.Ignore, so a partly filled account serializes
    /// to only the keys that hold values.
    /// </summary>
    public class Account
    {
        [JsonProperty("initialAccountHolder", NullValueHandling = NullValueHandling.Ignore)]
        public AccountContact InitialAccountHolder { get; set; }

        [JsonProperty("organizationType", NullValueHandling = NullValueHandling.Ignore)]
        public CodeName OrganizationType { get; set; }

        [JsonProperty("preferredCoverageCurrency", NullValueHandling = NullValueHandling.Ignore)]
        public CodeName PreferredCoverageCurrency { get; set; }

        [JsonProperty("preferredSettlementCurrency", NullValueHandling = NullValueHandling.Ignore)]
        public CodeName PreferredSettlementCurrency { get; set; }

        [JsonProperty("primaryLanguage", NullValueHandling = NullValueHandling.Ignore)]
        public CodeName PrimaryLanguage { get; set; }

        [JsonProperty("primaryLocale", NullValueHandling = NullValueHandling.Ignore)]
        public CodeName PrimaryLocale { get; set; }

        [JsonProperty("producerCode", NullValueHandling = NullValueHandling.Ignore)]
        public DisplayNameId ProducerCode { get; set; }
    }

    #endregion
}
