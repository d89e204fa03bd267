namespace CyviRix.QQ.Import.Auto
{
    using System;

    using System.Globalization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Driver record. The numeric and date fields are non-nullable, so null or missing JSON values
    /// stay at 0, false or DateTime.MinValue. None of those can be told apart from a real value.
    /// </summary>
    public class QQDriver
    {
        [JsonProperty("DriverID")]
        public int DriverID { get; set; }

        [JsonProperty("PolicyDetailsID")]
        public int PolicyDetailsID { get; set; }

        [JsonProperty("PersonID")]
        public int PersonID { get; set; }

        [JsonProperty("IsNamedInsured")]
        public bool IsNamedInsured { get; set; }

        [JsonProperty("FirstName")]
        public string FirstName { get; set; }

        [JsonProperty("MiddleName")]
        public string MiddleName { get; set; }

        [JsonProperty("LastName")]
        public string LastName { get; set; }

        [JsonProperty("MaritalStatusID")]
        public int MaritalStatusID { get; set; }

        [JsonProperty("Gender")]
        public string Gender { get; set; }

        [JsonProperty("RelationID")]
        public int RelationID { get; set; }

        /// <summary>
        /// The date of birth has no time zone in its meaning, but a value without an offset is
        /// assumed UTC here. Converting it to local time can move the day, for example midnight UTC
        /// becoming the previous evening in US zones. DOBString keeps the text as sent.
        /// </summary>
        [JsonProperty("DOB")]
        public DateTime DOB { get; set; }

        /// <summary>
        /// Kept as one string, not a list. Any separator inside it is whatever the source used.
        /// </summary>
        [JsonProperty("PhoneNumbers")]
        public string PhoneNumbers { get; set; }

        [JsonProperty("EmailAddresses")]
        public string EmailAddresses { get; set; }

        [JsonProperty("GetPolicyInfoByEmail")]
        public bool GetPolicyInfoByEmail { get; set; }

        [JsonProperty("OccupationID")]
        public int OccupationID { get; set; }

        [JsonProperty("YearsAtOccupation")]
        public int YearsAtOccupation { get; set; }

        [JsonProperty("ResidenceTypeID")]
        public int ResidenceTypeID { get; set; }

        [JsonProperty("MonthsCurrentAddress")]
        public int MonthsCurrentAddress { get; set; }

        [JsonProperty("DriverLicenseNo")]
        public string DriverLicenseNo { get; set; }

        [JsonProperty("LicenseStateCode")]
        public string LicenseStateCode { get; set; }

        [JsonProperty("YearsLicensedInState")]
        public int YearsLicensedInState { get; set; }

        [JsonProperty("AgeWhenFirstLicensed")]
        public int AgeWhenFirstLicensed { get; set; }

        [JsonProperty("LicenseStatusID")]
        public int LicenseStatusID { get; set; }

        /// <summary>
        /// A count in whole incidents, 0 when missing.
        /// </summary>
        [JsonProperty("NumberOfIncidentslast7Years")]
        public int NumberOfIncidentslast7Years { get; set; }

        [JsonProperty("MVRPoints")]
        public int MVRPoints { get; set; }

        [JsonProperty("RestrictedLicense")]
        public bool RestrictedLicense { get; set; }

        [JsonProperty("LearnersPermit")]
        public bool LearnersPermit { get; set; }

        [JsonProperty("SuspendedLicense")]
        public bool SuspendedLicense { get; set; }

        /// <summary>
        /// Equals DateTime.MinValue when the driver was never suspended or the field is null. Check
        /// SuspendedLicense rather than testing this date.
        /// </summary>
        [JsonProperty("DateSuspension")]
        public DateTime DateSuspension { get; set; }

        /// <summary>
        /// These yes/no flags arrive as strings, unlike the bool fields above. Compare them as
        /// text.
        /// </summary>
        [JsonProperty("CompletedDriverTrainingInLast3Years")]
        public string CompletedDriverTrainingInLast3Years { get; set; }

        /// <summary>
        /// Equals DateTime.MinValue when absent. The matching string field below holds the raw
        /// text.
        /// </summary>
        [JsonProperty("CompletionDateAccidentPrevention")]
        public DateTime CompletionDateAccidentPrevention { get; set; }

        [JsonProperty("RequireSR22")]
        public string RequireSR22 { get; set; }

        [JsonProperty("SR22CaseNumber")]
        public string SR22CaseNumber { get; set; }

        [JsonProperty("ReasonNotAutoInsuranceID")]
        public int ReasonNotAutoInsuranceID { get; set; }

        [JsonProperty("RecentInsuranceCarrierID")]
        public int RecentInsuranceCarrierID { get; set; }

        [JsonProperty("MonthsRecentInsuranceCarrier")]
        public int MonthsRecentInsuranceCarrier { get; set; }

        /// <summary>
        /// The same MinValue default applies. Checking against MinValue is the only way to tell
        /// that no prior policy was sent.
        /// </summary>
        [JsonProperty("RecentPolicyExpirationDate")]
        public DateTime RecentPolicyExpirationDate { get; set; }

        [JsonProperty("RecentBI")]
        public string RecentBI { get; set; }

        /// <summary>
        /// The property name mirrors the JSON key exactly. Renaming the attribute breaks binding.
        /// </summary>
        [JsonProperty("ContinuosInsuranceLess31Days")]
        public string ContinuosInsuranceLess31Days { get; set; }

        [JsonProperty("MonthsContinuosCoverageWithoutLapse")]
        public int MonthsContinuosCoverageWithoutLapse { get; set; }

        [JsonProperty("NumberLapsesInMostRecent12Months")]
        public int NumberLapsesInMostRecent12Months { get; set; }

        [JsonProperty("CreditStatusID")]
        public int CreditStatusID { get; set; }

        [JsonProperty("EducationLevelID")]
        public int EducationLevelID { get; set; }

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
        /// The Label fields are display text paired with the numeric IDs above. The IDs are what
        /// identify the value.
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
        public int IndustryID { get; set; }

        [JsonProperty("IndustryLabel")]
        public string IndustryLabel { get; set; }

        /// <summary>
        /// Raw text versions of the DateTime fields. Use these when the exact sent value matters,
        /// because the parsed dates are shifted to UTC.
        /// </summary>
        [JsonProperty("DOBString")]
        public string DOBString { get; set; }

        [JsonProperty("RecentPolicyExpirationDateString")]
        public string RecentPolicyExpirationDateString { get; set; }

        [JsonProperty("CompletionDateAccidentPreventionString")]
        public string CompletionDateAccidentPreventionString { get; set; }

        [JsonProperty("DateSuspensionString")]
        public string DateSuspensionString { get; set; }

        /// <summary>
        /// Sensitive data. NullValueHandling.Ignore keeps it out of serialized output only when it
        /// is null.
        /// </summary>
        [JsonProperty("SSN")]
        public string SSN { get; set; }

        /// <summary>
        /// An excluded driver is still present in the list.
        /// </summary>
        [JsonProperty("Excluded")]
        public bool Excluded { get; set; }

        public static QQDriver FromJson(string json) => JsonConvert.DeserializeObject<QQDriver>(json, ConverterQQDriver.Settings);
    }

    internal static class ConverterQQDriver
    {
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
            Converters = {
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal }
            },
        };
    }
}
