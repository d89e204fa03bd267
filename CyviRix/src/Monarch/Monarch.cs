/*
 * Defines Newtonsoft.Json shapes for property data: address fields, declared losses, error entries
 * and eligibility results. Eligibility groups its results under prevent, inform and block, and
 * each is a Block that pairs a flag with detail entries. Every class is plain settable properties
 * with no logic.
 */
using System;
using RestSharp;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Security.Authentication;
using System.Web;
using Newtonsoft.Json.Linq;

using BlockDetail = CyviRix.SageSure.BlockDetail;

namespace CyviRix.Monarch
{
    public class Address
    {
        [JsonProperty("propertyStreetNumber")]
        public string PropertyStreetNumber { get; set; }

        [JsonProperty("propertyStreetName")]
        public string PropertyStreetName { get; set; }

        [JsonProperty("propertyAddressLine2")]
        public string PropertyAddressLine2 { get; set; }

        [JsonProperty("propertyCity")]
        public string PropertyCity { get; set; }

        [JsonProperty("propertyState")]
        public string PropertyState { get; set; }

        [JsonProperty("propertyZipCode")]
        public string PropertyZipCode { get; set; }

        [JsonProperty("propertyZipCodePlusFour")]
        public string PropertyZipCodePlusFour { get; set; }

        /// <summary>
        /// Coordinates stay strings, so parsing them to numbers and handling empty values is left
        /// to the caller.
        /// </summary>
        [JsonProperty("latitude")]
        public string Latitude { get; set; }

        [JsonProperty("longitude")]
        public string Longitude { get; set; }
    }

    public class Block
    {
        /// <summary>
        /// Result and Details are filled independently, and nothing here ties a false Result to an
        /// empty Details array.
        /// </summary>
        [JsonProperty("result")]
        public bool Result { get; set; }

        /// <summary>
        /// Stays null when the key is absent from the JSON, so check it before iterating.
        /// </summary>
        [JsonProperty("details")]
        public BlockDetail[] Details { get; set; }
    }

    public class DeclaredLoss
    {
        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("catIndicator")]
        public string CatIndicator { get; set; }

        /// <summary>
        /// Dates and amounts are kept as raw strings with no format enforced here.
        /// </summary>
        [JsonProperty("date")]
        public string Date { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }
    }

    /// <summary>
    /// All three categories share the Block shape, so one routine can read each category's flag and
    /// details.
    /// </summary>
    public class Eligibility
    {
        [JsonProperty("prevent")]
        public Block Prevent { get; set; }

        [JsonProperty("inform")]
        public Block Inform { get; set; }

        [JsonProperty("block")]
        public Block Block { get; set; }
    }

    public class Error
    {
        [JsonProperty("input")]
        public string Input { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
