/*
 * Holds one row of a contact search as Json.NET reads it. It has the same fields as
 * ContactDetails, minus the person flags, creation date, birth date and marital status.
 * ContactSearchResultsDTO carries an array of these in Data, and FromJson can also parse a single
 * row on its own with the shared Converter settings.
 */
namespace CyviRix.QQ.Import
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public partial class ContactSearchDTO
    {
        /// <summary>
        /// An absent or null EntityID is skipped by the shared settings and stays 0, so a 0 here
        /// does not tell a missing id from a real one.
        /// </summary>
        [JsonProperty("EntityID")]
        public int EntityID { get; set; }

        [JsonProperty("DisplayName")]
        public string DisplayName { get; set; }

        [JsonProperty("TypeDisplay")]
        public string TypeDisplay { get; set; }

        [JsonProperty("ContactSubTypeDisplay")]
        public string ContactSubTypeDisplay { get; set; }

        [JsonProperty("AgentName")]
        public string AgentName { get; set; }

        [JsonProperty("StatusDisplay")]
        public string StatusDisplay { get; set; }

        [JsonProperty("ContactTypeDisplay")]
        public string ContactTypeDisplay { get; set; }

        [JsonProperty("PhoneType")]
        public string PhoneType { get; set; }

        [JsonProperty("PrimaryContact")]
        public string PrimaryContact { get; set; }

        /// <summary>
        /// Kept as text. The ISO converter only acts on DateTime properties, and
        /// DateParseHandling.None stops Json.NET from turning the string into a date, so the value
        /// comes through exactly as sent.
        /// </summary>
        [JsonProperty("DateLastModified")]
        public string DateLastModified { get; set; }

        [JsonProperty("CustomerNo")]
        public string CustomerNo { get; set; }

        [JsonProperty("ContactSubType")]
        public string ContactSubType { get; set; }

        [JsonProperty("FirstName")]
        public string FirstName { get; set; }

        [JsonProperty("MiddleName")]
        public string MiddleName { get; set; }

        [JsonProperty("LastName")]
        public string LastName { get; set; }

        [JsonProperty("Phone")]
        public string Phone { get; set; }

        [JsonProperty("Email")]
        public string Email { get; set; }

        [JsonProperty("Line1")]
        public string Line1 { get; set; }

        [JsonProperty("Line2")]
        public string Line2 { get; set; }

        [JsonProperty("City")]
        public string City { get; set; }

        [JsonProperty("State")]
        public string State { get; set; }

        [JsonProperty("County")]
        public string County { get; set; }

        [JsonProperty("Zip")]
        public string Zip { get; set; }

        [JsonProperty("Country")]
        public string Country { get; set; }

        /// <summary>
        /// Here the property keeps the ID casing of the JSON key, unlike LocationId in
        /// ContactDetails.
        /// </summary>
        [JsonProperty("LocationID")]
        public int LocationID { get; set; }

        [JsonProperty("Status")]
        public string Status { get; set; }

        [JsonProperty("ContactType")]
        public string ContactType { get; set; }

        [JsonProperty("BusinessName")]
        public string BusinessName { get; set; }
    }

    public partial class ContactSearchDTO
    {
        public static ContactSearchDTO FromJson(string json) => JsonConvert.DeserializeObject<ContactSearchDTO>(json, Converter.Settings);
    }
}
