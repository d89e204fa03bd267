/*
 * Describes one transaction with identifier, code, effective date, description, source code and
 * payment source, each bound to a camel-case JSON key.
 */
using Newtonsoft.Json;
using System;

namespace CyviRix.SecurityFirst
{
    public class TransactionInfo
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("transactionCd")]
        public string TransactionCd { get; set; }

        /// <summary>
        /// Non-nullable, so a missing key yields DateTimeOffset.MinValue rather than null.
        /// </summary>
        [JsonProperty("transactionEffectiveDt")]
        public DateTimeOffset TransactionEffectiveDt { get; set; }

        [JsonProperty("transactionShortDescription")]
        public string TransactionShortDescription { get; set; }

        [JsonProperty("sourceCd")]
        public string SourceCd { get; set; }

        [JsonProperty("electronicPaymentSource")]
        public ElectronicPaymentSource ElectronicPaymentSource { get; set; }
    }
}
