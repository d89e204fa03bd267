/*
 * Names one document by identifier and label, both read as plain strings.
 */
using Newtonsoft.Json;

namespace CyviRix.SageSure
{
    public class Document
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("label")]
        public string Label { get; set; }
    }
}
