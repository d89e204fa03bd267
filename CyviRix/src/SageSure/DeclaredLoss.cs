/*
 * Has no JsonProperty attributes, so the lower-case property names themselves are the JSON keys.
 */
using Newtonsoft.Json;

namespace CyviRix.SageSure
{
    public class DeclaredLoss
    {
        public string amount { get; set; }
		public string catIndicator { get; set; }
		public string date { get; set; }
		public string description { get; set; }
		public string type { get; set; }
	}
}
