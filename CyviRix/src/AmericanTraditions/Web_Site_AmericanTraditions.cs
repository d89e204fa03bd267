/*
 * Data shapes for one carrier's JSON: login credentials, and pay-plan options that each carry a
 * list of dated installments. The JsonProperty attributes tell Newtonsoft.Json which exact JSON
 * keys (UserID, ID, DropDate and so on) map onto these properties.
 */
using System;
using System.Collections.Generic;

namespace CyviRix.AmericanTraditions
{
    using Newtonsoft.Json;
    using System.Text.Json.Serialization;

    public class Credentials
    {
        [JsonProperty("UserID")]
        public string UserId { get; set; }
        [JsonProperty("CompanyName")]
        public string CompanyName { get; set; }
        [JsonProperty("Password")]
        public string Password { get; set; }
        /// <summary>
        /// Deserializes with the shared Converter.Settings rather than the defaults; a JSON literal
        /// null gives back a null Credentials, not an empty object.
        /// </summary>
        public static Credentials FromJson(string json) => JsonConvert.DeserializeObject<Credentials>(json, Converter.Settings);
    }

    public class PayPlanOption
    {
        [JsonProperty("Description")]
        public string Description { get; set; }

        [JsonProperty("Group")]
        public string Group { get; set; }

        [JsonProperty("ID")]
        [System.Text.Json.Serialization.JsonConverter(typeof(ParseStringConverter))]
        public string Id { get; set; }

        /// <summary>
        /// Newtonsoft leaves a property at its default when the key is absent, so Installments is
        /// null, not empty, when the JSON omits it.
        /// </summary>
        [JsonProperty("Installments")]
        public List<Installment> Installments { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("Selected")]
        public bool Selected { get; set; }
    }

    public class Installment
    {
        [JsonProperty("Amount")]
        public long Amount { get; set; }

        [JsonProperty("Date")]
        public DateTimeOffset Date { get; set; }

        [JsonProperty("DropDate")]
        public DateTimeOffset DropDate { get; set; }

        [JsonProperty("Number")]
        public long Number { get; set; }
    }
}
