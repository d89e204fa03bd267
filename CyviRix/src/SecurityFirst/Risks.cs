/*
 * Ties a type code to its coverages array and one building, each bound to a fixed JSON key.
 */
using Newtonsoft.Json;

namespace CyviRix.SecurityFirst
{
    public class Risks
    {
        [JsonProperty("typeCd")]
        public string TypeCd { get; set; }

        [JsonProperty("coverages")]
        public Coverage[] Coverages { get; set; }

        [JsonProperty("building")]
        public Building Building { get; set; }
    }
}
