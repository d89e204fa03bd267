/*
 * Response payload: the rejected field count and the generated document's URL, which
 * CreatePDFAsync returns.
 */
using Newtonsoft.Json;

namespace PrinoNo.ACORD
{
    public class ResponseData
    {
        [JsonProperty("rejected_fields")]
        public RejectedFields RejectedFields { get; set; }

        [JsonProperty("document_url")]
        public System.Uri DocumentUrl { get; set; }
    }
}
