/*
 * Holds a code and a display name, reused for marital status, address type, state and company
 * codes; null parts are omitted.
 */
namespace CyviRix.Heritage
{
    public class CodeName
    {
        [Newtonsoft.Json.JsonProperty("code", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }

        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
    }
}
