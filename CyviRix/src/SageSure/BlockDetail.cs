/*
 * Describes one rule outcome within a Block: an identifier, a name, whether it passed, and the
 * message returned with it.
 */
using Newtonsoft.Json;

namespace CyviRix.SageSure
{
    public class BlockDetail
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("result")]
        public bool Result { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
