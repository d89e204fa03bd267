/*
 * Body of the session login POST. GetToken in the flood service fills it with the token
 * credentials and RememberMe false, then sends NatGenSerialize.ToJson of it.
 */
using Newtonsoft.Json;

namespace CyviRix
{
    public class NatGenTokenRequest
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("remember_me")]
        public bool RememberMe { get; set; }

        public static NatGenTokenRequest FromJson(string json) => JsonConvert.DeserializeObject<NatGenTokenRequest>(json, NatGenConverter.Settings);
    }

}
