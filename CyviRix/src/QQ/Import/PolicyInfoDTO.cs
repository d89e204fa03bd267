/*
 * Maps one policy's header record from JSON, and FromJson turns a JSON array of these records into
 * a list. Identity, party and carrier fields mix int IDs (PolicyID, CustomerID, AgentID) with
 * string IDs (CarrierID, LOBID, MGAID and others). Binder, effective and expiration dates appear
 * twice as strings: once as the plain field and once as a String-suffixed variant. Binding follows
 * the JsonProperty keys, so those keys must match the source JSON exactly.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CyviRix.QQ.Import
{
    public class PolicyInfoDTO
    {
        [JsonProperty("PolicyID")]
        public int PolicyID { get; set; }

        [JsonProperty("PolicyNo")]
        public string PolicyNo { get; set; }

        /// <summary>
        /// BillTypeID and CsrID are strings despite the ID suffix, so either a JSON number or JSON
        /// text binds to them.
        /// </summary>
        [JsonProperty("BillTypeID")]
        public string BillTypeID { get; set; }

        [JsonProperty("CustomerID")]
        public int CustomerID { get; set; }

        [JsonProperty("AgentID")]
        public int AgentID { get; set; }

        [JsonProperty("Agent")]
        public string Agent { get; set; }

        [JsonProperty("CsrID")]
        public string CsrID { get; set; }

        [JsonProperty("CSR")]
        public string CSR { get; set; }

        [JsonProperty("CreatedBy")]
        public string CreatedBy { get; set; }

        [JsonProperty("EffectiveDate")]
        public string EffectiveDate { get; set; }

        [JsonProperty("ExpirationDate")]
        public string ExpirationDate { get; set; }

        [JsonProperty("PolicyClass")]
        public string PolicyClass { get; set; }

        [JsonProperty("CarrierID")]
        public string CarrierID { get; set; }

        [JsonProperty("Carrier")]
        public string Carrier { get; set; }

        [JsonProperty("MGAID")]
        public string MGAID { get; set; }

        [JsonProperty("MGA")]
        public string MGA { get; set; }

        [JsonProperty("LOBID")]
        public string LOBID { get; set; }

        [JsonProperty("LOB")]
        public string LOB { get; set; }

        [JsonProperty("BinderDate")]
        public string BinderDate { get; set; }

        [JsonProperty("BinderNumber")]
        public string BinderNumber { get; set; }

        [JsonProperty("BusinessType")]
        public string BusinessType { get; set; }

        [JsonProperty("PremiumSent")]
        public string PremiumSent { get; set; }

        /// <summary>
        /// isPending, NonRenewal and Reinstated are plain bools, so a missing key reads as false
        /// and cannot be told apart from an explicit false.
        /// </summary>
        [JsonProperty("isPending")]
        public bool isPending { get; set; }

        [JsonProperty("Status")]
        public string Status { get; set; }

        [JsonProperty("Period")]
        public string Period { get; set; }

        [JsonProperty("PolicySourceID")]
        public string PolicySourceID { get; set; }

        [JsonProperty("PolicySource")]
        public string PolicySource { get; set; }

        [JsonProperty("PolicySourceDetails")]
        public string PolicySourceDetails { get; set; }

        [JsonProperty("Description")]
        public string Description { get; set; }

        [JsonProperty("ParentCarrierID")]
        public string ParentCarrierID { get; set; }

        [JsonProperty("ParentCarrier")]
        public string ParentCarrier { get; set; }

        [JsonProperty("NonRenewal")]
        public bool NonRenewal { get; set; }

        [JsonProperty("Reinstated")]
        public bool Reinstated { get; set; }

        [JsonProperty("SublineID")]
        public string SublineID { get; set; }

        [JsonProperty("SublineName")]
        public string SublineName { get; set; }

        [JsonProperty("CarrierNAIC")]
        public string CarrierNAIC { get; set; }

        [JsonProperty("BinderDateString")]
        public string BinderDateString { get; set; }

        [JsonProperty("EffectiveDateString")]
        public string EffectiveDateString { get; set; }

        [JsonProperty("ExpirationDateString")]
        public string ExpirationDateString { get; set; }

        /// <summary>
        /// Both lists stay null, not empty, when their keys are absent, so callers should check
        /// before iterating.
        /// </summary>
        [JsonProperty("ProducerIds")]
        public List<string> ProducerIds { get; set; }

        [JsonProperty("PolicyAgencyFees")]
        public List<PolicyAgencyFeesDataDTO> PolicyAgencyFees { get; set; }

        /// <summary>
        /// Expects a top-level JSON array: a single object makes Json.NET throw, and the literal
        /// null yields a null list. This method uses ImportConverter.Settings, whereas the other
        /// DTOs in this namespace use Converter.Settings, so a change to one settings object does
        /// not reach this parser.
        /// </summary>
        public static List<PolicyInfoDTO> FromJson(string json) => JsonConvert.DeserializeObject<List<PolicyInfoDTO>>(json, CyviRix.QQ.Import.ImportConverter.Settings);
    }
}
