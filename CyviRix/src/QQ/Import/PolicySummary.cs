/*
 * Models one policy summary record from a JSON payload and reads it back with FromJson. PolicyID
 * is the only int and NonRenewal the only bool. Every other scalar, including amounts and dates,
 * stays a string, so premium arithmetic or date comparison needs an explicit parse by the caller.
 * FromJson here and its ToJson overload both use ImportConverter.Settings, so reading and writing
 * share one configuration.
 */
namespace CyviRix.QQ.Import
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class PolicySummary
    {
        /// <summary>
        /// Non-nullable int. A missing PolicyID key leaves 0, which cannot be told apart from a
        /// real zero ID, and a JSON null for it makes deserialization fail.
        /// </summary>
        [JsonProperty("PolicyID")]
        public int PolicyID { get; set; }

        [JsonProperty("CustomerID")]
        public string CustomerID { get; set; }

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

        [JsonProperty("PolicyStatusCaption")]
        public string PolicyStatusCaption { get; set; }

        /// <summary>
        /// EffectiveDate and EffectiveDateString are independent keys, as are the two expiration
        /// keys; nothing here keeps them in step.
        /// </summary>
        [JsonProperty("EffectiveDateString")]
        public string EffectiveDateString { get; set; }

        [JsonProperty("ExpirationDateString")]
        public string ExpirationDateString { get; set; }

        [JsonProperty("AgentID")]
        public string AgentID { get; set; }

        [JsonProperty("AgentName")]
        public string AgentName { get; set; }

        [JsonProperty("CSRID")]
        public string CSRID { get; set; }

        [JsonProperty("CSRName")]
        public string CSRName { get; set; }

        [JsonProperty("TotalPremium")]
        public string TotalPremium { get; set; }

        [JsonProperty("Description")]
        public string Description { get; set; }

        [JsonProperty("LOBID")]
        public string LOBID { get; set; }

        [JsonProperty("LOB")]
        public string LOB { get; set; }

        [JsonProperty("MGAID")]
        public string MGAID { get; set; }

        [JsonProperty("MGA")]
        public string MGA { get; set; }

        [JsonProperty("CarrierID")]
        public string CarrierID { get; set; }

        [JsonProperty("WritingCarrier")]
        public string WritingCarrier { get; set; }

        [JsonProperty("WritingCarrierNAIC")]
        public string WritingCarrierNAIC { get; set; }

        [JsonProperty("WritingCarrierDisplayName")]
        public string WritingCarrierDisplayName { get; set; }

        [JsonProperty("CustomerName")]
        public string CustomerName { get; set; }

        /// <summary>
        /// A missing NonRenewal key leaves false.
        /// </summary>
        [JsonProperty("NonRenewal")]
        public bool NonRenewal { get; set; }

        [JsonProperty("PriorPolicyID")]
        public string PriorPolicyID { get; set; }

        [JsonProperty("PriorPolicyNo")]
        public string PriorPolicyNo { get; set; }

        [JsonProperty("BusinessType")]
        public string BusinessType { get; set; }

        [JsonProperty("PremiumBase")]
        public string PremiumBase { get; set; }

        [JsonProperty("PremiumDownPayAmount")]
        public string PremiumDownPayAmount { get; set; }

        /// <summary>
        /// Both lists stay null when their keys are absent. Each element must be a JSON primitive,
        /// because an array of objects cannot be read into a List&lt;string&gt;.
        /// </summary>
        [JsonProperty("ProducerIds")]
        public List<string> ProducerIds { get; set; }

        [JsonProperty("PolicyAgencyFees")]
        public List<string> PolicyAgencyFees { get; set; }

        public static PolicySummary FromJson(string json) => JsonConvert.DeserializeObject<PolicySummary>(json, ImportConverter.Settings);
    }
}
