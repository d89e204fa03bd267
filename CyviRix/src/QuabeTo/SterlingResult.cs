/*
 * Holds the JSON shapes for a login call and its error reply. AuthRequest is a flat username,
 * password and action body. ErrorResponse.FromJson reads an error reply with keys like $type
 * treated as ordinary data and date-like strings kept as strings, and its nested converter lets
 * the error key be either one string or an array.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CyviRix.QuabeTo
{
    // ------------------------------
    // AUTH REQUEST
    // ------------------------------
    public class AuthRequest
    {
        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("action")]
        public string Action { get; set; }
    }

    // ------------------------------
    // ERROR RESPONSE
    // ------------------------------
    public class ErrorResponse
    {
        [JsonProperty("error")]
        [JsonConverter(typeof(StringOrArrayConverter))]
        public List<string> Errors { get; set; }

        public static ErrorResponse FromJson(string json) =>
            JsonConvert.DeserializeObject<ErrorResponse>(json, new JsonSerializerSettings
            {
                MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
                DateParseHandling = DateParseHandling.None
            });

        public class StringOrArrayConverter : JsonConverter<List<string>>
        {
            /// <summary>
            /// Turns "bad" into ["bad"] and ["a","b"] into ["a","b"]; any other token, such as null
            /// or a number, gives an empty list, so a present key never yields a null list.
            /// </summary>
            public override List<string> ReadJson(JsonReader reader, Type objectType, List<string> existingValue,
                bool hasExistingValue, JsonSerializer serializer)
            {
                var token = Newtonsoft.Json.Linq.JToken.Load(reader);

                if (token.Type == Newtonsoft.Json.Linq.JTokenType.String)
                    return new List<string> { token.ToString() };

                if (token.Type == Newtonsoft.Json.Linq.JTokenType.Array)
                    return token.ToObject<List<string>>();

                return new List<string>();
            }

            /// <summary>
            /// Always writes an array, so a single-string error read in goes back out as a
            /// one-element array.
            /// </summary>
            public override void WriteJson(JsonWriter writer, List<string> value, JsonSerializer serializer) =>
                serializer.Serialize(writer, value);
        }

    }
}
