/*
 * Carries a policy search filter: a policy number, LOB and location filter IDs, effective and
 * expiry date ranges as strings, and paging values. FromJson reads a single JSON object, not an
 * array.
 */
namespace CyviRix.QQ.Import
{
    using Newtonsoft.Json;

    public class SearchByDate
    {
        [JsonProperty("PolicyNumber")]
        public string PolicyNumber { get; set; }

        [JsonProperty("LOBFilterID")]
        public long LOBFilterID { get; set; }

        [JsonProperty("LocationFilterID")]
        public long LocationFilterID { get; set; }

        [JsonProperty("EffectiveFromDateTime")]
        public string EffectiveFromDateTime { get; set; }

        [JsonProperty("EffectiveToDateTime")]
        public string EffectiveToDateTime { get; set; }

        [JsonProperty("ExpiredFromDateTime")]
        public string ExpiredFromDateTime { get; set; }

        [JsonProperty("ExpiredToDateTime")]
        public string ExpiredToDateTime { get; set; }

        /// <summary>
        /// PageNumber and PageSize default to 0 when their keys are absent from the JSON.
        /// </summary>
        [JsonProperty("PageNumber")]
        public long PageNumber { get; set; }

        [JsonProperty("PageSize")]
        public long PageSize { get; set; }

        public static SearchByDate FromJson(string json) => JsonConvert.DeserializeObject<SearchByDate>(json, CyviRix.QQ.Import.Converter.Settings);
    }
}
