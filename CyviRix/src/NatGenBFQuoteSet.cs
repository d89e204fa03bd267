/*
 * Maps one priced tier from the quick-quote reply's quote_set array onto typed properties through
 * the JsonProperty names. The flood service reads the following from it: the tier, eligibility,
 * description, building and contents limits, deductible and tier fees. The other coverage amounts
 * are carried but not read there.
 */
using Newtonsoft.Json;

namespace CyviRix
{
    public class NatGenBFQuoteSet
    {
        [JsonProperty("quote_tier")]
        public string QuoteTier { get; set; }

        [JsonProperty("quote_desc")]
        public string QuoteDesc { get; set; }

        /// <summary>
        /// Eligibility arrives as text. The flood service quotes a tier only when this equals
        /// "true" exactly, so "True" is skipped.
        /// </summary>
        [JsonProperty("quote_eligible")]
        public string QuoteEligible { get; set; }

        [JsonProperty("quote_bestfit")]
        public string QuoteBestfit { get; set; }

        /// <summary>
        /// Amounts are whole numbers. A missing or null value leaves 0 here, because the shared
        /// settings skip nulls on read.
        /// </summary>
        [JsonProperty("deductible")]
        public long Deductible { get; set; }

        [JsonProperty("cov_a_bldg")]
        public long CovABldg { get; set; }

        [JsonProperty("cov_b_other_bldg")]
        public long CovBOtherBldg { get; set; }

        [JsonProperty("cov_c_cont")]
        public long CovCCont { get; set; }

        [JsonProperty("cov_c_special")]
        public long CovCSpecial { get; set; }

        [JsonProperty("cov_d_basedwel")]
        public long CovDBasedwel { get; set; }

        [JsonProperty("cov_d_basecont")]
        public long CovDBasecont { get; set; }

        [JsonProperty("cov_d_debris")]
        public long CovDDebris { get; set; }

        [JsonProperty("cov_d_lossavoid")]
        public long CovDLossavoid { get; set; }

        [JsonProperty("cov_d_propremove")]
        public long CovDPropremove { get; set; }

        [JsonProperty("cov_d_lossassess")]
        public long CovDLossassess { get; set; }

        [JsonProperty("cov_d_firedeptserv")]
        public long CovDFiredeptserv { get; set; }

        [JsonProperty("cov_d_deckramp")]
        public long CovDDeckramp { get; set; }

        [JsonProperty("cov_d_laword")]
        public long CovDLaword { get; set; }

        [JsonProperty("cov_d_trees")]
        public long CovDTrees { get; set; }

        [JsonProperty("cov_d_pool")]
        public long CovDPool { get; set; }

        [JsonProperty("cov_e_icc")]
        public long CovEIcc { get; set; }

        [JsonProperty("cov_f_lossofuse")]
        public long CovFLossofuse { get; set; }

        /// <summary>
        /// This is the base premium as a number. The recorded quote takes its premium text from
        /// Tier_fees instead.
        /// </summary>
        [JsonProperty("premium")]
        public long Premium { get; set; }

        /// <summary>
        /// This nested object's premium_incl_fees_taxes text becomes the quote's PremiumText. It
        /// stays null when tier_fees is absent.
        /// </summary>
        [JsonProperty("tier_fees")]
        public NatGenBFTierFees Tier_fees { get; set; }
    }
}
