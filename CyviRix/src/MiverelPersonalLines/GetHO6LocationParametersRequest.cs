using Newtonsoft.Json;

namespace CyviRix.MiverelPersonalLines
{
    /// <summary>
    /// Request body for the location parameters call; fields serialize under the lowercase names in
    /// the attributes.
    /// </summary>
    public class GetHO6LocationParametersRequest
    {
        /// <summary>
        /// The date that the policy is effective (yyyy-mm-dd)
        /// </summary>
        [JsonProperty("effectivedate")]
        public string EffectiveDate;

        /// <summary>
        /// The desired state abbreviation
        /// </summary>
        [JsonProperty("stateabbr")]
        public string State;

        /// <summary>
        /// The desired postal (zip) code
        /// </summary>
        [JsonProperty("postalcode")]
        public string PostalCode;

        /// <summary>
        /// Value will be Far or Close according to being far or close to the coast
        /// </summary>
        [JsonProperty("distanceToCoast")]
        public string DistanceToCoast;

        // Static method to deserialize GetHO6LocationParametersRequest object from JSON string
        public static GetHO6LocationParametersRequest FromJson(string json) => JsonConvert.DeserializeObject<GetHO6LocationParametersRequest>(json, Converter.Settings);
    }
}
