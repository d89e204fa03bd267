/*
 * Maps one policy summary record from JSON onto NamedInsured through the static FromJson, which
 * deserializes a single object with the shared Converter.Settings. Dates and money amounts are
 * held as text, so any parsing to DateTime or decimal is left to the reader of these values.
 */
namespace CyviRix.QQ.Import
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    public class NamedInsured
    {
        /// <summary>
        /// PolicyId is the only int among the ID fields; the others are strings, so an int and a
        /// string ID cannot be compared directly. A missing key gives 0, while a JSON null throws.
        /// </summary>
        [JsonProperty("PolicyID")]
        public int PolicyId { get; set; }

        [JsonProperty("CustomerID")]
        public string CustomerId { get; set; }

        [JsonProperty("PolicyNo")]
        public string PolicyNo { get; set; }

        [JsonProperty("EffectiveDate")]
        public string EffectiveDate { get; set; }

        [JsonProperty("ExpirationDate")]
        public string ExpirationDate { get; set; }

        [JsonProperty("Status")]
        public string Status { get; set; }

        [JsonProperty("TotalPremiumString")]
        public string TotalPremiumString { get; set; }

        /// <summary>
        /// Typed object, so Json.NET stores whatever arrives: a string or number as its CLR value,
        /// a nested object or array as a JObject or JArray.
        /// </summary>
        [JsonProperty("PolicyStatusCaption")]
        public object PolicyStatusCaption { get; set; }

        [JsonProperty("EffectiveDateString")]
        public string EffectiveDateString { get; set; }

        [JsonProperty("ExpirationDateString")]
        public string ExpirationDateString { get; set; }

        [JsonProperty("AgentID")]
        public string AgentId { get; set; }

        [JsonProperty("AgentName")]
        public string AgentName { get; set; }

        [JsonProperty("CSRID")]
        public string Csrid { get; set; }

        [JsonProperty("CSRName")]
        public string CsrName { get; set; }

        [JsonProperty("TotalPremium")]
        public string TotalPremium { get; set; }

        [JsonProperty("Description")]
        public string Description { get; set; }

        [JsonProperty("LOBID")]
        public string Lobid { get; set; }

        [JsonProperty("LOB")]
        public string Lob { get; set; }

        [JsonProperty("MGAID")]
        public string Mgaid { get; set; }

        [JsonProperty("MGA")]
        public string Mga { get; set; }

        [JsonProperty("CarrierID")]
        public string CarrierId { get; set; }

        [JsonProperty("WritingCarrier")]
        public string WritingCarrier { get; set; }

        [JsonProperty("WritingCarrierNAIC")]
        public string WritingCarrierNaic { get; set; }

        [JsonProperty("WritingCarrierDisplayName")]
        public string WritingCarrierDisplayName { get; set; }

        [JsonProperty("CustomerName")]
        public string CustomerName { get; set; }

        /// <summary>
        /// A bool: a missing key means false, while a JSON null throws.
        /// </summary>
        [JsonProperty("NonRenewal")]
        public bool NonRenewal { get; set; }

        [JsonProperty("PriorPolicyID")]
        public string PriorPolicyId { get; set; }

        [JsonProperty("PriorPolicyNo")]
        public string PriorPolicyNo { get; set; }

        [JsonProperty("BusinessType")]
        public string BusinessType { get; set; }

        [JsonProperty("PremiumBase")]
        public string PremiumBase { get; set; }

        [JsonProperty("PremiumDownPayAmount")]
        public string PremiumDownPayAmount { get; set; }

        [JsonProperty("ProducerIds")]
        public List<String> ProducerIds{ get; set; }

        /// <summary>
        /// Plain strings, not PolicyAgencyFeesDataDTO objects; that type's own FromJson reads the
        /// structured fee list.
        /// </summary>
        [JsonProperty("PolicyAgencyFees")]
        public List<String> PolicyAgencyFees { get; set; }

        /// <summary>
        /// Expects a single JSON object; the literal null returns null instead of an instance.
        /// </summary>
        public static NamedInsured FromJson(string json) => JsonConvert.DeserializeObject<NamedInsured>(json, CyviRix.QQ.Import.Converter.Settings);
    }
}
