using Newtonsoft.Json;

namespace CyviRix.SageSure
{
    public class Stages
    {
        [JsonProperty("prefill")]
        public Stage Prefill { get; set; }

        [JsonProperty("rating")]
        public Stage Rating { get; set; }
    }

    public class Stage
    {
        [JsonProperty("errors")]
        public Error[] Errors { get; set; }
    }
}
