/*
 * Holds a tier's premium, including fees and taxes, kept as text.
 */
namespace CyviRix
{
    using Newtonsoft.Json;

    public class NatGenBFTierFees
    {
        [JsonProperty("premium_incl_fees_taxes")]
        public string premium_incl_fees_taxes { get; set; }
    }
}
