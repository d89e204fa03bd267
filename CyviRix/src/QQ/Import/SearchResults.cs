/*
 * Maps the rows returned by a policy search, and FromJson turns a top-level JSON array of them
 * into a list using Converter.Settings. Every field is a string, including the IDs, the dates and
 * TotalPremium.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CyviRix.QQ.Import
{
    public class SearchResults
    {
        [JsonProperty("CustomerName")]
        public string CustomerName { get; set; }

        [JsonProperty("LOB")]
        public string LOB { get; set; }

        [JsonProperty("EffectiveDate")]
        public string EffectiveDate { get; set; }

        [JsonProperty("ExpirationDate")]
        public string ExpirationDate { get; set; }

        [JsonProperty("PolicyNumber")]
        public string PolicyNumber { get; set; }

        [JsonProperty("WritingCarrier")]
        public string WritingCarrier { get; set; }

        [JsonProperty("MGA")]
        public string MGA { get; set; }

        [JsonProperty("AgentName")]
        public string AgentName { get; set; }

        [JsonProperty("PolicyId")]
        public string PolicyId { get; set; }

        [JsonProperty("CustomerId")]
        public string CustomerId { get; set; }

        [JsonProperty("Status")]
        public string Status { get; set; }

        /// <summary>
        /// TotalPremium is text, so totals or numeric comparisons need an explicit parse; a JSON
        /// number sent here is converted to its string form during binding.
        /// </summary>
        [JsonProperty("TotalPremium")]
        public string TotalPremium { get; set; }

        [JsonProperty("Description")]
        public string Description { get; set; }

        [JsonProperty("LOBId")]
        public string LOBId { get; set; }

        [JsonProperty("MGAId")]
        public string MGAId { get; set; }

        [JsonProperty("CarrierId")]
        public string CarrierId { get; set; }

        /// <summary>
        /// A JSON object instead of an array makes Json.NET throw, and the literal null returns a
        /// null list rather than an empty one.
        /// </summary>
        public static List<SearchResults> FromJson(string json) => JsonConvert.DeserializeObject<List<SearchResults>>(json, CyviRix.QQ.Import.Converter.Settings);
    }
}
