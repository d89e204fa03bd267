/*
 * Holds the rejected field count from the service's response data.
 */
using Newtonsoft.Json;

namespace PrinoNo.ACORD
{
    public class RejectedFields
    {
        [JsonProperty("count")]
        public long Count { get; set; }
    }
}
