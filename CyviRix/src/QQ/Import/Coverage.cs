/*
 * Holds one coverage record read from JSON, with Newtonsoft.Json binding four string properties by
 * explicit key and no conversion or validation.
 */
using Newtonsoft.Json;

namespace CyviRix.QQ.Import
{
    public class Coverage
    {
        [JsonProperty("CoverageID")]
        public string CoverageID { get; set; }

        [JsonProperty("CoverageName")]
        public string CoverageName { get; set; }

        [JsonProperty("InternalCode")]
        public string InternalCode { get; set; }

        [JsonProperty("Category")]
        public string Category { get; set; }
    }
}
