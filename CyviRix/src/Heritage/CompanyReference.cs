/*
 * Refers to a company by id and display name, with its code nested as a CodeName object rather
 * than a plain string; null fields are omitted when serialized.
 */
namespace CyviRix.Heritage
{
    public class CompanyReference
    {
        [Newtonsoft.Json.JsonProperty("code", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public CodeName Code { get; set; }

        [Newtonsoft.Json.JsonProperty("displayName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DisplayName { get; set; }

        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Id { get; set; }
    }
}
