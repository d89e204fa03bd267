/*
 * Describes a person record read from a JSON payload, mapping each key to a property, and rebuilds
 * it with FromJson. Nearly every field, including IDs and dates, is a string, so values arrive
 * unparsed and callers must convert them. Only PersonId is numeric.
 */
namespace CyviRix.QQ.Import
{
    using Newtonsoft.Json;

    public class PersonalInformationDTO
    {
        /// <summary>
        /// Several C# names differ from their keys (PersonId/PersonID, Dob/DOB, Ssn/SSN). The
        /// payload must match the JsonProperty string, not the property name. Renaming the property
        /// does no harm, but editing the attribute changes the key that is read.
        /// </summary>
        [JsonProperty("PersonID")]
        public int PersonId { get; set; }

        [JsonProperty("FirstName")]
        public string FirstName { get; set; }

        [JsonProperty("MiddleName")]
        public string MiddleName { get; set; }

        [JsonProperty("LastName")]
        public string LastName { get; set; }

        [JsonProperty("Salutation")]
        public string Salutation { get; set; }

        [JsonProperty("Gender")]
        public string Gender { get; set; }

        [JsonProperty("PreferredLanguageCode")]
        public string PreferredLanguageCode { get; set; }

        [JsonProperty("MaritalStatusID")]
        public string MaritalStatusId { get; set; }

        [JsonProperty("MaritalStatus")]
        public string MaritalStatus { get; set; }

        /// <summary>
        /// Dob and DateOfBirthString are separate keys. Both are read as plain text with no date
        /// parsing.
        /// </summary>
        [JsonProperty("DOB")]
        public string Dob { get; set; }

        [JsonProperty("LicenseStateCode")]
        public string LicenseStateCode { get; set; }

        [JsonProperty("State")]
        public string State { get; set; }

        [JsonProperty("DriverLicenseNo")]
        public string DriverLicenseNo { get; set; }

        [JsonProperty("LicenseCountry")]
        public string LicenseCountry { get; set; }

        [JsonProperty("OccupationID")]
        public string OccupationId { get; set; }

        [JsonProperty("Occupation")]
        public string Occupation { get; set; }

        [JsonProperty("IndustryID")]
        public string IndustryId { get; set; }

        [JsonProperty("Industry")]
        public string Industry { get; set; }

        [JsonProperty("ResidenceTypeID")]
        public string ResidenceTypeId { get; set; }

        [JsonProperty("ResidenceType")]
        public string ResidenceType { get; set; }

        [JsonProperty("HomeownerTypeID")]
        public string HomeownerTypeId { get; set; }

        [JsonProperty("HomeOwnerType")]
        public string HomeOwnerType { get; set; }

        [JsonProperty("Status")]
        public string Status { get; set; }

        [JsonProperty("Language")]
        public string Language { get; set; }

        [JsonProperty("Nickname")]
        public string Nickname { get; set; }

        [JsonProperty("SSN")]
        public string Ssn { get; set; }

        [JsonProperty("DateOfBirthString")]
        public string DateOfBirthString { get; set; }

        /// <summary>
        /// Deserializes with Converter.Settings, while the matching ToJson overload in
        /// ImportExtensions writes with ImportConverter.Settings, so a round trip goes through two
        /// different settings objects.
        /// </summary>
        public static PersonalInformationDTO FromJson(string json) => JsonConvert.DeserializeObject<PersonalInformationDTO>(json, Converter.Settings);
    }
}
