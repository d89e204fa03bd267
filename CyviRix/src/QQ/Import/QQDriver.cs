/*
 * Models one driver record from a JSON payload and reads it with FromJson using
 * Converter.Settings. DriverID is the only int and five flags are bools. Everything else,
 * including counts, years, points, yes/no answers and IDs, is a string and reaches callers
 * unparsed. Many facts come as an ID plus a matching Label, and each date comes as a raw value
 * plus a String form; all of these are independent keys.
 */
namespace CyviRix.QQ.Import
{
    using Newtonsoft.Json;
    using System;

    public class QQDriver
    {
        /// <summary>
        /// Non-nullable int. An absent DriverID leaves 0, and a JSON null for it makes
        /// deserialization fail.
        /// </summary>
        [JsonProperty("DriverID")]
        public int DriverID { get; set; }

        /// <summary>
        /// PolicyDetailsID and IsNamedInsured are strings here, while PolicyDetailId.Driver types
        /// the same keys as int and bool, so values moved between the two shapes need conversion.
        /// </summary>
        [JsonProperty("PolicyDetailsID")]
        public string PolicyDetailsID { get; set; }

        [JsonProperty("PersonID")]
        public string PersonID { get; set; }

        [JsonProperty("IsNamedInsured")]
        public string IsNamedInsured { get; set; }

        [JsonProperty("FirstName")]
        public string FirstName { get; set; }

        [JsonProperty("MiddleName")]
        public string MiddleName { get; set; }

        [JsonProperty("LastName")]
        public string LastName { get; set; }

        [JsonProperty("MaritalStatusID")]
        public string MaritalStatusID { get; set; }

        [JsonProperty("Gender")]
        public string Gender { get; set; }

        [JsonProperty("RelationID")]
        public string RelationID { get; set; }

        [JsonProperty("DOB")]
        public string DOB { get; set; }

        /// <summary>
        /// PhoneNumbers and EmailAddresses are single strings, not lists, so a JSON array under
        /// either key cannot be read into them.
        /// </summary>
        [JsonProperty("PhoneNumbers")]
        public string PhoneNumbers { get; set; }

        [JsonProperty("EmailAddresses")]
        public string EmailAddresses { get; set; }

        [JsonProperty("GetPolicyInfoByEmail")]
        public bool GetPolicyInfoByEmail { get; set; }

        [JsonProperty("OccupationID")]
        public string OccupationID { get; set; }

        [JsonProperty("YearsAtOccupation")]
        public string YearsAtOccupation { get; set; }

        [JsonProperty("ResidenceTypeID")]
        public string ResidenceTypeID { get; set; }

        [JsonProperty("MonthsCurrentAddress")]
        public string MonthsCurrentAddress { get; set; }

        [JsonProperty("DriverLicenseNo")]
        public string DriverLicenseNo { get; set; }

        [JsonProperty("LicenseStateCode")]
        public string LicenseStateCode { get; set; }

        [JsonProperty("YearsLicensedInState")]
        public string YearsLicensedInState { get; set; }

        [JsonProperty("AgeWhenFirstLicensed")]
        public string AgeWhenFirstLicensed { get; set; }

        [JsonProperty("LicenseStatusID")]
        public string LicenseStatusID { get; set; }

        /// <summary>
        /// Counts such as this one and MVRPoints are strings. Summing or comparing them needs an
        /// int parse, and the caller must handle an empty or non-numeric value.
        /// </summary>
        [JsonProperty("NumberOfIncidentslast7Years")]
        public string NumberOfIncidentslast7Years { get; set; }

        [JsonProperty("MVRPoints")]
        public string MVRPoints { get; set; }

        /// <summary>
        /// RestrictedLicense, LearnersPermit and SuspendedLicense default to false when their keys
        /// are missing, so an absent flag reads the same as an explicit false.
        /// </summary>
        [JsonProperty("RestrictedLicense")]
        public bool RestrictedLicense { get; set; }

        [JsonProperty("LearnersPermit")]
        public bool LearnersPermit { get; set; }

        [JsonProperty("SuspendedLicense")]
        public bool SuspendedLicense { get; set; }

        /// <summary>
        /// DateSuspension and DateSuspensionString are separate keys, like the other date pairs
        /// below. Nothing here checks that they agree or parses either one.
        /// </summary>
        [JsonProperty("DateSuspension")]
        public string DateSuspension { get; set; }

        [JsonProperty("CompletedDriverTrainingInLast3Years")]
        public string CompletedDriverTrainingInLast3Years { get; set; }

        [JsonProperty("CompletionDateAccidentPrevention")]
        public string CompletionDateAccidentPrevention { get; set; }

        [JsonProperty("RequireSR22")]
        public string RequireSR22 { get; set; }

        [JsonProperty("SR22CaseNumber")]
        public string SR22CaseNumber { get; set; }

        [JsonProperty("ReasonNotAutoInsuranceID")]
        public string ReasonNotAutoInsuranceID { get; set; }

        [JsonProperty("RecentInsuranceCarrierID")]
        public string RecentInsuranceCarrierID { get; set; }

        [JsonProperty("MonthsRecentInsuranceCarrier")]
        public string MonthsRecentInsuranceCarrier { get; set; }

        [JsonProperty("RecentPolicyExpirationDate")]
        public string RecentPolicyExpirationDate { get; set; }

        [JsonProperty("RecentBI")]
        public string RecentBI { get; set; }

        /// <summary>
        /// The attribute text ContinuosInsuranceLess31Days is what gets matched against the payload
        /// key, so it must be kept exactly as written even if the property is renamed.
        /// </summary>
        [JsonProperty("ContinuosInsuranceLess31Days")]
        public string ContinuosInsuranceLess31Days { get; set; }

        [JsonProperty("MonthsContinuosCoverageWithoutLapse")]
        public string MonthsContinuosCoverageWithoutLapse { get; set; }

        [JsonProperty("NumberLapsesInMostRecent12Months")]
        public string NumberLapsesInMostRecent12Months { get; set; }

        [JsonProperty("CreditStatusID")]
        public string CreditStatusID { get; set; }

        [JsonProperty("EducationLevelID")]
        public string EducationLevelID { get; set; }

        [JsonProperty("GoodStudentDiscount")]
        public string GoodStudentDiscount { get; set; }

        [JsonProperty("SeniorDiscount")]
        public string SeniorDiscount { get; set; }

        [JsonProperty("GroupDiscountAAA")]
        public string GroupDiscountAAA { get; set; }

        [JsonProperty("ActiveOrRetiredFromMilitary")]
        public string ActiveOrRetiredFromMilitary { get; set; }

        [JsonProperty("CoverageCancelledNonRenewedDeclinedLast3Years")]
        public string CoverageCancelledNonRenewedDeclinedLast3Years { get; set; }

        /// <summary>
        /// Each Label property pairs with an ID field above (LicenseStateCode, MaritalStatusID and
        /// so on). Both are read as given, and no lookup links them.
        /// </summary>
        [JsonProperty("LicenseStateLabel")]
        public string LicenseStateLabel { get; set; }

        [JsonProperty("MaritalStatusLabel")]
        public string MaritalStatusLabel { get; set; }

        [JsonProperty("RelationLabel")]
        public string RelationLabel { get; set; }

        [JsonProperty("LicenseStatusLabel")]
        public string LicenseStatusLabel { get; set; }

        [JsonProperty("OccupationLabel")]
        public string OccupationLabel { get; set; }

        [JsonProperty("CreditStatusLabel")]
        public string CreditStatusLabel { get; set; }

        [JsonProperty("EducationLevelLabel")]
        public string EducationLevelLabel { get; set; }

        [JsonProperty("ResidenceTypeLabel")]
        public string ResidenceTypeLabel { get; set; }

        [JsonProperty("ReasonNotAutoInsuranceLabel")]
        public string ReasonNotAutoInsuranceLabel { get; set; }

        [JsonProperty("RecentInsuranceCarrierLabel")]
        public string RecentInsuranceCarrierLabel { get; set; }

        [JsonProperty("IndustryID")]
        public string IndustryID { get; set; }

        [JsonProperty("IndustryLabel")]
        public string IndustryLabel { get; set; }

        [JsonProperty("DOBString")]
        public string DOBString { get; set; }

        [JsonProperty("RecentPolicyExpirationDateString")]
        public string RecentPolicyExpirationDateString { get; set; }

        [JsonProperty("CompletionDateAccidentPreventionString")]
        public string CompletionDateAccidentPreventionString { get; set; }

        [JsonProperty("DateSuspensionString")]
        public string DateSuspensionString { get; set; }

        [JsonProperty("SSN")]
        public string SSN { get; set; }

        /// <summary>
        /// Excluded defaults to false when its key is absent.
        /// </summary>
        [JsonProperty("Excluded")]
        public bool Excluded { get; set; }

        /// <summary>
        /// Deserializes with Converter.Settings, while ImportExtensions.ToJson for
        /// List&lt;QQDriver&gt; writes with ImportConverter.Settings. FromJson reads one driver
        /// object, not a list.
        /// </summary>
        public static QQDriver FromJson(string json) => JsonConvert.DeserializeObject<QQDriver>(json, Converter.Settings);
    }
}
