/*
 * Pairs an input name with the message reported for it.
 */
using Newtonsoft.Json;

namespace CyviRix.SageSure
{
    public class Error
    {
        [JsonProperty("input")]
        public string Input { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
