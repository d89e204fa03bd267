/*
 * Describes one policy row in a search result, with agent, carrier, customer, dates, status and
 * premium. It has no FromJson of its own; instances are filled as the Data array of
 * PolicySearchResultsDTO.
 */
using Newtonsoft.Json;

namespace CyviRix.QQ.Import
{ 
    public class PolicySearchDTO
    {
        [JsonProperty("AgentName")]
        public string AgentName { get; set; }

        [JsonProperty("MGA")]
        public string MGA { get; set; }

        [JsonProperty("WritingCarrier")]
        public string WritingCarrier { get; set; }

        [JsonProperty("LOB")]
        public string LOB { get; set; }

        [JsonProperty("CustomerName")]
        public string CustomerName { get; set; }

        [JsonProperty("PolicyId")]
        public int PolicyId { get; set; }

        [JsonProperty("CustomerId")]
        public int CustomerId { get; set; }

        [JsonProperty("PolicyNumber")]
        public string PolicyNumber { get; set; }

        /// <summary>
        /// Dates are kept as strings, so sorting or comparing them as text may not follow calendar
        /// order.
        /// </summary>
        [JsonProperty("EffectiveDate")]
        public string EffectiveDate { get; set; }

        [JsonProperty("ExpirationDate")]
        public string ExpirationDate { get; set; }

        [JsonProperty("Status")]
        public string Status { get; set; }

        [JsonProperty("TotalPremium")]
        public decimal TotalPremium { get; set; }

        [JsonProperty("Description")]
        public string Description { get; set; }

        [JsonProperty("LOBId")]
        public int LOBId { get; set; }

        /// <summary>
        /// MGAId is a string while LOBId and CarrierId are ints, so each ID needs its own handling.
        /// </summary>
        [JsonProperty("MGAId")]
        public string MGAId { get; set; }

        [JsonProperty("CarrierId")]
        public int CarrierId { get; set; }
    }
}
