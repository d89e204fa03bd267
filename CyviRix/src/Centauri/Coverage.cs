/*
 * Holds one coverage entry mapped to JSON keys by Newtonsoft.Json, carrying both an integer "id"
 * and a separate string "CoverageID".
 */
using Newtonsoft.Json;
namespace CyviRix.Centauri
{
    public class Coverage
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("CoverageID")]
        public string CoverageId { get; set; }

        [JsonProperty("Description")]
        public string Description { get; set; }

        [JsonProperty("Limit")]
        public int Limit { get; set; }

        [JsonProperty("Deductible")]
        public int Deductible { get; set; }
    }
}
