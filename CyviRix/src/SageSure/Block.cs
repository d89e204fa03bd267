/*
 * Pairs an overall pass flag with the per-rule details behind it.
 */
using Newtonsoft.Json;

namespace CyviRix.SageSure
{
    public class Block
    {
        [JsonProperty("result")]
        public bool Result { get; set; }

        [JsonProperty("details")]
        public BlockDetail[] Details { get; set; }
    }
}
