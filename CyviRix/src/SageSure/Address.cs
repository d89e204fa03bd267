/*
 * Carries a property's street address as six optional strings, each mapped by JsonProperty to a
 * fixed camel-case key, so the C# names can change without altering the JSON.
 */
using Newtonsoft.Json;

namespace CyviRix.SageSure
{
    public class Address
    {
        [JsonProperty("propertyStreetNumber")]
        public string PropertyStreetNumber { get; set; }

        [JsonProperty("propertyStreetName")]
        public string PropertyStreetName { get; set; }

        [JsonProperty("propertyAddressLine2")]
        public string PropertyAddressLine2 { get; set; }

        [JsonProperty("propertyCity")]
        public string PropertyCity { get; set; }

        [JsonProperty("propertyState")]
        public string PropertyState { get; set; }

        [JsonProperty("propertyZipCode")]
        public string PropertyZipCode { get; set; }
    }
}
