using System.Collections.Generic;

using System.Globalization;
using System.ServiceModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CyviRix.QQ.Import.Auto
{
    /// <summary>
    /// One coverage row per vehicle. VehicleID links it to a Vehicle, which holds its id as a
    /// string, so comparing the two needs a conversion.
    /// </summary>
    public class AutoCoverage
    {
        [JsonProperty("PolicyDetailsPhysicalDamageCoverageID")]
        public long PolicyDetailsPhysicalDamageCoverageID { get; set; }

        [JsonProperty("LOBID")]
        public long LOBID { get; set; }

        [JsonProperty("CoverageID")]
        public long CoverageID { get; set; }

        [JsonProperty("VehicleID")]
        public long VehicleID { get; set; }

        /// <summary>
        /// Premium may arrive as a number, string or null, so it is kept as object. Callers must
        /// check its runtime type before doing arithmetic.
        /// </summary>
        [JsonProperty("Premium")]
        public object Premium { get; set; }

        /// <summary>
        /// A combined limit/deductible text, kept unparsed.
        /// </summary>
        [JsonProperty("CovLimDed")]
        public string CovLimDed { get; set; }

        /// <summary>
        /// Null when the nested object is absent. Guard before reading CoverageName.
        /// </summary>
        [JsonProperty("Coverage")]
        public Coverage Coverage { get; set; }

        /// <summary>
        /// Expects a top-level JSON array. A single object throws.
        /// </summary>
        public static List<AutoCoverage> FromJson(string json) => JsonConvert.DeserializeObject<List<AutoCoverage>>(json, ConverterAutoCoverage.Settings);
    }

    public class Coverage
    {
        [JsonProperty("CoverageID")]
        public long CoverageID { get; set; }

        [JsonProperty("CoverageName")]
        public string CoverageName { get; set; }

        [JsonProperty("InternalCode")]
        public string InternalCode { get; set; }

        [JsonProperty("Category")]
        public string Category { get; set; }
    }

    /// <summary>
    /// This class name is generic within the namespace. It holds only the List&lt;AutoCoverage&gt;
    /// extension.
    /// </summary>
    public static class Serialize
    {
        public static string ToJson(this List<AutoCoverage> self) => JsonConvert.SerializeObject(self, ConverterAutoCoverage.Settings);
    }

    internal static class ConverterAutoCoverage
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
