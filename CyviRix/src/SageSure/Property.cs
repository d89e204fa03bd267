using Newtonsoft.Json;

namespace CyviRix.SageSure
{
    public class Property
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("address")]
        public Address Address { get; set; }
    }
}
