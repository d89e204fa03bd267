/*
 * Holds one contact's full record as Json.NET reads it: person flags, name parts, phone, email,
 * address, status and type labels, and ids. FromJson parses a single JSON object with the shared
 * Converter settings. The three DateTime properties pass through the ISO converter, and every
 * other field is taken as it stands. Most fields match ContactSearchDTO, but here DateLastModified
 * is a real DateTime rather than text.
 */
namespace CyviRix.QQ.Import
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public partial class ContactDetails
    {
        [JsonProperty("isAPerson")]
        public bool IsAPerson { get; set; }

        /// <summary>
        /// DateTime is not nullable, so a missing or null CreatedOn is skipped and leaves
        /// DateTime.MinValue. A string with no offset is taken as UTC.
        /// </summary>
        [JsonProperty("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [JsonProperty("HasBeenModified")]
        public bool HasBeenModified { get; set; }

        /// <summary>
        /// Same rule as CreatedOn: if the reply has no date of birth, this reads back as
        /// DateTime.MinValue, not null.
        /// </summary>
        [JsonProperty("DOB")]
        public DateTime Dob { get; set; }

        [JsonProperty("MaritalStatusID")]
        public int MaritalStatusId { get; set; }

        [JsonProperty("EntityID")]
        public int EntityId { get; set; }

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

        [JsonProperty("DateLastModified")]
        public DateTime DateLastModified { get; set; }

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
        /// Property names here use Id where the JSON keys use ID, as with EntityId and
        /// MaritalStatusId.
        /// </summary>
        [JsonProperty("LocationID")]
        public int LocationId { get; set; }

        [JsonProperty("Status")]
        public string Status { get; set; }

        [JsonProperty("ContactType")]
        public string ContactType { get; set; }

        [JsonProperty("BusinessName")]
        public string BusinessName { get; set; }
    }

    public partial class ContactDetails
    {
        /// <summary>
        /// A malformed string, or a date the ISO converter cannot parse, makes Json.NET throw
        /// instead of returning a partial object.
        /// </summary>
        public static ContactDetails FromJson(string json) => JsonConvert.DeserializeObject<ContactDetails>(json, Converter.Settings);
    }
}
