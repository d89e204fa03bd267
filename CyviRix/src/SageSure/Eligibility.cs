/*
 * Groups three Block results under the prevent, inform and block keys; FromJson fills them and
 * leaves any missing key null.
 */
using Newtonsoft.Json;
using System;

namespace CyviRix.SageSure
{
    public class Eligibility
    {
        [JsonProperty("prevent")]
        public Block Prevent { get; set; }

        [JsonProperty("inform")]
        public Block Inform { get; set; }

        [JsonProperty("block")]
        public Block Block { get; set; }

        public static Eligibility FromJson(string json) => JsonConvert.DeserializeObject<Eligibility>(json, CyviRix.SageSure.Converter.Settings);
    }
}
