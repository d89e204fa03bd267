/*
 * Maps the session login reply. The flood service reads only SessionToken: it masks the token in
 * the log and sends it as the session_token query value. The other user details are carried but
 * unused.
 */
using System;

using Newtonsoft.Json;

namespace CyviRix
{
    public class NatGenTokenResponse
    {
        [JsonProperty("session_token")]
        public string SessionToken { get; set; }

        [JsonProperty("session_id")]
        public string SessionId { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("is_sys_admin")]
        public bool IsSysAdmin { get; set; }

        [JsonProperty("last_login_date")]
        public DateTimeOffset LastLoginDate { get; set; }

        [JsonProperty("host")]
        public string Host { get; set; }

        /// <summary>
        /// An empty body yields null here, so callers must handle null before reading SessionToken.
        /// </summary>
        public static NatGenTokenResponse FromJson(string json) => JsonConvert.DeserializeObject<NatGenTokenResponse>(json, NatGenConverter.Settings);
    }
}
