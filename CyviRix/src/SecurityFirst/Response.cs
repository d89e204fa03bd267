using Newtonsoft.Json;

namespace CyviRix.SecurityFirst
{
    /// <summary>
    /// Quote response: the application number, the premium (BasicPolicy.FullTermAmt), the issues
    /// raised on the application and on each risk, and the rated building.
    /// </summary>
    public class Response
    {
        [JsonProperty("applicationNumber")]
        public string ApplicationNumber { get; set; }

        [JsonProperty("basicPolicy")]
        public ResponseBasicPolicy BasicPolicy { get; set; }

        [JsonProperty("issues")]
        public Issue[] Issues { get; set; }

        [JsonProperty("lines")]
        public ResponseLine[] lines { get; set; }

        public static Response FromJson(string json) => JsonConvert.DeserializeObject<Response>(json, Converter.Settings);
    }

    public class ResponseBasicPolicy : BasicPolicy
    {
        [JsonProperty("fullTermAmt")]
        public string FullTermAmt { get; set; }
    }

    public class ResponseLine
    {
        [JsonProperty("risks")]
        public ResponseRisk[] Risks { get; set; }
    }

    public class ResponseRisk
    {
        [JsonProperty("riskIssues")]
        public Issue[] RiskIssues { get; set; }

        [JsonProperty("building")]
        public BuildingResp Building { get; set; }
    }

    /// <summary>
    /// One message on the application; subTypeCd is "ERROR" for an error.
    /// </summary>
    public class Issue
    {
        [JsonProperty("subTypeCd")]
        public string subTypeCd { get; set; }

        [JsonProperty("msg")]
        public string msg { get; set; }
    }

    /// <summary>
    /// Body returned instead of a quote location when the quote is declined.
    /// </summary>
    public class ResponseDecline
    {
        [JsonProperty("message")]
        public string message { get; set; }

        public static ResponseDecline FromJson(string json) => JsonConvert.DeserializeObject<ResponseDecline>(json, Converter.Settings);
    }
}
