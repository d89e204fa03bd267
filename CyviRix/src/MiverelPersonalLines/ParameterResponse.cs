/*
 * Maps a JSON parameter response onto typed objects: ParameterResponse holds the status, address,
 * risk and limits sections, and FromJson deserializes a whole response string with the shared
 * Converter.Settings.
 */
using Newtonsoft.Json;

namespace CyviRix.MiverelPersonalLines
{
    public class ParameterResponse
    {
        [JsonProperty("status")]
        public ResponseStatus Status { get; set; }

        [JsonProperty("address")]
        public ParameterOptionsAddress Address { get; set; }

        [JsonProperty("risk")]
        public ParameterOptionsRisk Risk { get; set; }

        [JsonProperty("limits")]
        public ParameterOptionsLimits Limits { get; set; }

        public static ParameterResponse FromJson(string json) => JsonConvert.DeserializeObject<ParameterResponse>(json, Converter.Settings);
    }

    public class ParameterOptionsAddress
    {
        [JsonProperty("line1")]
        public string Line1 { get; set; }

        [JsonProperty("line2")]
        public string Line2 { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        /// <summary>
        /// Unlike the other address fields, "stateabbr" is read as an array of strings, not a
        /// single string.
        /// </summary>
        [JsonProperty("stateabbr")]
        public string[] StateAbbr { get; set; }

        [JsonProperty("postalcode")]
        public string PostalCode { get; set; }
    }
}
