/*
 * Holds one applicant record serialized to and from JSON by Newtonsoft.Json, with each property
 * bound to an explicit JSON key so the C# names and casing don't shape the wire format.
 */
using Newtonsoft.Json;
namespace CyviRix.Centauri
{
    public class Applicant
    {
        [JsonProperty("ID")]
        public int Id { get; set; }

        [JsonProperty("ApplicantType")]
        public int ApplicantType { get; set; }

        [JsonProperty("FirstName")]
        public string FirstName { get; set; }

        [JsonProperty("LastName")]
        public string LastName { get; set; }

        [JsonProperty("Suffix")]
        public string Suffix { get; set; }

        /// <summary>
        /// The lowercase property names don't reach the JSON, because the attribute fixes the keys
        /// as HomePhone and MobilePhone.
        /// </summary>
        [JsonProperty("HomePhone")]
        public string homePhone { get; set; }

        [JsonProperty("MobilePhone")]
        public string mobilePhone { get; set; }

        /// <summary>
        /// Date of birth stays a raw string, so no date parsing or format check happens here.
        /// </summary>
        [JsonProperty("DOB")]
        public string Dob { get; set; }

        [JsonProperty("MaritalStatus")]
        public string MaritalStatus { get; set; }

        [JsonProperty("relationshipToapplicant")]
        public string RelationshipToapplicant { get; set; }

        [JsonProperty("CreditRating")]
        public string CreditRating { get; set; }

        [JsonProperty("Email")]
        public string Email { get; set; }

        [JsonProperty("Industry")]
        public string Industry { get; set; }

        [JsonProperty("Occupation")]
        public string Occupation { get; set; }
    }
}
