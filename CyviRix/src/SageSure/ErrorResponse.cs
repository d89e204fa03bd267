/*
 * Models an error body with timestamp, status, error, message and path; FromJson reads it with the
 * shared SageSure settings, so Timestamp keeps the server's text unchanged.
 */
using Newtonsoft.Json;
using System;

namespace CyviRix.SageSure
{
    public class ErrorResponse
    {
        [JsonProperty("timestamp")]
        public string Timestamp { get; set; }

        [JsonProperty("status")]
        public long Status { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("path")]
        public string Path { get; set; }

        public static ErrorResponse FromJson(string json) => JsonConvert.DeserializeObject<ErrorResponse>(json, CyviRix.SageSure.Converter.Settings);
    }
}
