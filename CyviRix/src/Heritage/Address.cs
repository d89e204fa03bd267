/*
 * Describes a postal address as a JSON object, used by AccountContact for its primary and prior
 * addresses. Free-text fields stay plain strings, while AddressType and State are CodeName pairs,
 * so they serialize as nested objects with a code and a name. Every field is omitted from the
 * output when it is null.
 */
namespace CyviRix.Heritage
{
    public class Address
    {
        [Newtonsoft.Json.JsonProperty("addressLine1", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AddressLine1 { get; set; }

        [Newtonsoft.Json.JsonProperty("addressLine2", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AddressLine2 { get; set; }

        [Newtonsoft.Json.JsonProperty("addressLine3", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AddressLine3 { get; set; }

        [Newtonsoft.Json.JsonProperty("addressType", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public CodeName AddressType { get; set; }

        [Newtonsoft.Json.JsonProperty("city", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string City { get; set; }

        [Newtonsoft.Json.JsonProperty("country", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Country { get; set; }

        [Newtonsoft.Json.JsonProperty("county", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string County { get; set; }

        [Newtonsoft.Json.JsonProperty("description", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Description { get; set; }

        [Newtonsoft.Json.JsonProperty("postalCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PostalCode { get; set; }

        /// <summary>
        /// State is a CodeName object, not a string like Country and County, so JSON that carries a
        /// bare state string will not bind to it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("state", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public CodeName State { get; set; }
    }
}
