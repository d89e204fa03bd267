namespace CyviRix.QQ.Import.Auto
{
    using System.Collections.Generic;

    using System.Globalization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// All fields are strings, including Year and the ids. Numeric JSON values are converted to
    /// text, so sorting by Year is lexical unless parsed.
    /// </summary>
    public class Vehicle
    {
        [JsonProperty("PolicyDetailsID")]
        public string PolicyDetailsID { get; set; }

        [JsonProperty("VehicleID")]
        public string VehicleID { get; set; }

        [JsonProperty("Year")]
        public string Year { get; set; }

        [JsonProperty("Make")]
        public string Make { get; set; }

        [JsonProperty("Model")]
        public string Model { get; set; }

        [JsonProperty("VIN")]
        public string VIN { get; set; }

        /// <summary>
        /// Expects a top-level JSON array. Returns null for the JSON literal null.
        /// </summary>
        public static List <Vehicle> FromJson(string json) => JsonConvert.DeserializeObject<List<Vehicle>>(json, ConverterVehicle.Settings);
    }

    internal static class ConverterVehicle
    {
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
            Converters = {
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
            },
        };
    }
}
