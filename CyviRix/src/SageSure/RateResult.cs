using Newtonsoft.Json;

namespace CyviRix.SageSure
{
    public class RateResult
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("result")]
        public string Result { get; set; }
    }
}
