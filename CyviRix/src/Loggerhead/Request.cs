/*
 * Defines the request and response bodies exchanged as JSON for a quote. Request nests applicant,
 * address, eligibility, consent, coverage, agent and property sections, and Response wraps a
 * ResponseData of premiums, coverage amounts, eligibility, quote id and per-field errors. Request,
 * Response and Error each read from JSON through a static FromJson and write back through the
 * ToJson extensions in Serialize, and all of these share Converter.Settings. Members with
 * NullValueHandling.Ignore are dropped from output when null, while the rest are written as
 * explicit nulls, so which attribute a member has decides the exact shape of the JSON sent.
 */
namespace CyviRix.Loggerhead
{
    using System;
    using Newtonsoft.Json;

    #region Request

    /// <summary>
    /// The year field is a non-nullable int, so it is always written and goes out as 0 when unset;
    /// the string fields go out as null when unset.
    /// </summary>
    public class ConstructionAndWindMitigation
    {
        [JsonProperty("exteriorWallConstruction")]
        public string ExteriorWallConstruction;

        [JsonProperty("yearRoofReplaced")]
        public int YearRoofReplaced;

        [JsonProperty("roofCoverageBuildingCode")]
        public string RoofCoverageBuildingCode;

        [JsonProperty("roofMaterial")]
        public string RoofMaterial;

        [JsonProperty("roofDeckAttachment")]
        public string RoofDeckAttachment;

        [JsonProperty("reinforcedConcreteRoofDeck")]
        public string ReinforcedConcreteRoofDeck;

        [JsonProperty("roofToWallConnection")]
        public string RoofToWallConnection;

        [JsonProperty("roofType")]
        public string RoofType;

        [JsonProperty("secondaryWaterResistance")]
        public string SecondaryWaterResistance;

        [JsonProperty("openingProtection")]
        public string OpeningProtection;
    }

    /// <summary>
    /// Follows the same split as the mitigation section: the four year fields always appear, as 0
    /// when unset, while CastIronPlumbing and SwimmingPool are written as null when unset.
    /// </summary>
    public class ElectricalAndPlumbing
    {
        [JsonProperty("castIronPlumbing")]
        public string CastIronPlumbing;

        [JsonProperty("yearPlumbingReplaced")]
        public int YearPlumbingReplaced;

        [JsonProperty("yearWaterHeaterReplaced")]
        public int YearWaterHeaterReplaced;

        [JsonProperty("yearElectricalReplaced")]
        public int YearElectricalReplaced;

        [JsonProperty("yearHVACReplaced")]
        public int YearHVACReplaced;

        [JsonProperty("swimmingPool")]
        public string SwimmingPool;
    }

    /// <summary>
    /// Only AdditionalCoverageA is dropped when null; every other option is written, as null if
    /// unset.
    /// </summary>
    public class OptionalCoverage
    {
        [JsonProperty("additionalFungi")]
        public string AdditionalFungi;

        [JsonProperty("animalLiability")]
        public string AnimalLiability;

        [JsonProperty("hurricaneScreenedEnclosure")]
        public string HurricaneScreenedEnclosure;

        [JsonProperty("ordinanceOrLaw")]
        public string OrdinanceOrLaw;

        [JsonProperty("sinkhole")]
        public string Sinkhole;

        [JsonProperty("waterBackup")]
        public string WaterBackup;

        [JsonProperty("additionalCoverageA", NullValueHandling = NullValueHandling.Ignore)]
        public string AdditionalCoverageA;

        [JsonProperty("roofSurfacePaymentSchedule")]
        public string RoofSurfacePaymentSchedule;

        [JsonProperty("personalPropertyReplacementCost")]
        public string PersonalPropertyReplacementCost;

        [JsonProperty("personalInjury")]
        public string PersonalInjury;

        [JsonProperty("supplementalLossAssessment")]
        public string SupplementalLossAssessment;
    }

    /// <summary>
    /// BuildingGrade alone is omitted when null, and the story count travels as a string rather
    /// than a number.
    /// </summary>
    public class OptionalReplacementCostFeatures
    {
        [JsonProperty("numberOfStories")]
        public string NumberOfStories;

        [JsonProperty("foundationType")]
        public string FoundationType;

        [JsonProperty("exteriorWallFinish")]
        public string ExteriorWallFinish;

        [JsonProperty("buildingGrade", NullValueHandling = NullValueHandling.Ignore)]
        public string BuildingGrade;
    }

    /// <summary>
    /// Groups four property sections that are always written, as null when unset, plus
    /// SupplementalInformation, which is left out entirely when null.
    /// </summary>
    public class PropertyDetails
    {
        [JsonProperty("constructionAndWindMitigation")]
        public ConstructionAndWindMitigation ConstructionAndWindMitigation;

        [JsonProperty("electricalAndPlumbing")]
        public ElectricalAndPlumbing ElectricalAndPlumbing;

        [JsonProperty("safetyAndOccupancy")]
        public SafetyAndOccupancy SafetyAndOccupancy;

        [JsonProperty("optionalReplacementCostFeatures")]
        public OptionalReplacementCostFeatures OptionalReplacementCostFeatures;

        [JsonProperty("supplementalInformation", NullValueHandling = NullValueHandling.Ignore)]
        public SupplementalInformation SupplementalInformation;
    }

    /// <summary>
    /// NumberMonthsOccupied and DistanceToHydrant are strings, so any number in them is formatted
    /// by the caller before sending.
    /// </summary>
    public class SafetyAndOccupancy
    {
        [JsonProperty("numberMonthsOccupied")]
        public string NumberMonthsOccupied;

        [JsonProperty("burglarAlarm")]
        public string BurglarAlarm;

        [JsonProperty("fireAlarm")]
        public string FireAlarm;

        [JsonProperty("homeSprinklerSystem")]
        public string HomeSprinklerSystem;

        [JsonProperty("smartWaterProtection")]
        public string SmartWaterProtection;

        [JsonProperty("securedCommunity")]
        public string SecuredCommunity;

        [JsonProperty("managedProperty")]
        public string ManagedProperty;

        [JsonProperty("distanceToHydrant")]
        public string DistanceToHydrant;
    }

    /// <summary>
    /// Every member is omitted when null; DistanceToCoast is a nullable double so that an absent
    /// distance is left out instead of being sent as 0.
    /// </summary>
    public class SupplementalInformation
    {
        [JsonProperty("buildingCodeEffectivenessGrade", NullValueHandling = NullValueHandling.Ignore)]
        public string BuildingCodeEffectivenessGrade;

        [JsonProperty("distanceToCoast", NullValueHandling = NullValueHandling.Ignore)]
        public double? DistanceToCoast;

        [JsonProperty("protectionClass", NullValueHandling = NullValueHandling.Ignore)]
        public string ProtectionClass;

        [JsonProperty("typeOfResidence", NullValueHandling = NullValueHandling.Ignore)]
        public string TypeOfResidence;
    }

    #endregion

    #region Shared

    /// <summary>
    /// Identifies the submitting agency and agent; all three strings are written even when null.
    /// </summary>
    public class AgentInfo
    {
        [JsonProperty("agencyId")]
        public string AgencyId;

        [JsonProperty("agentId")]
        public string AgentId;

        [JsonProperty("email")]
        public string Email;
    }

    /// <summary>
    /// Used for both the applicant and the co-applicant. DOB is a plain string, and
    /// Converter.Settings turns off date parsing, so a date-like value read from JSON stays text
    /// rather than becoming a DateTime.
    /// </summary>
    public class ApplicantDetails
    {
        [JsonProperty("firstName")]
        public string FirstName;

        [JsonProperty("middleName")]
        public string MiddleName;

        [JsonProperty("lastName")]
        public string LastName;

        [JsonProperty("dob")]
        public string DOB;

        [JsonProperty("email")]
        public string Email;

        [JsonProperty("phoneNumber")]
        public string PhoneNumber;

        [JsonProperty("maritalStatus")]
        public string MaritalStatus;

        /// <summary>
        /// These four members are left out when null, so an applicant with no mailing or prior
        /// address sends none of those keys.
        /// </summary>
        [JsonProperty("living2YearsInTheProperty", NullValueHandling = NullValueHandling.Ignore)]
        public string Living2YearsInTheProperty;

        [JsonProperty("sameAsPropertyAddress", NullValueHandling = NullValueHandling.Ignore)]
        public string SameAsPropertyAddress;

        /// <summary>
        /// Reuses RiskAddress; its square footage, year built and country are omitted when null, so
        /// an address holding only street fields serializes without them.
        /// </summary>
        [JsonProperty("mailingAddress", NullValueHandling = NullValueHandling.Ignore)]
        public RiskAddress MailingAddress;

        [JsonProperty("priorAddress", NullValueHandling = NullValueHandling.Ignore)]
        public RiskAddress PriorAddress;
    }

    /// <summary>
    /// AssumedCreditRating is dropped when null, while ConsentInsurancePractices is always written.
    /// </summary>
    public class Consent
    {
        [JsonProperty("consentInsurancePractices")]
        public string ConsentInsurancePractices;

        [JsonProperty("assumedCreditRating", NullValueHandling = NullValueHandling.Ignore)]
        public string AssumedCreditRating;
    }

    /// <summary>
    /// One entry of the Request.Coverages array; amounts and both deductibles are strings, written
    /// as null when unset.
    /// </summary>
    public class Coverages
    {
        [JsonProperty("coverageA")]
        public string CoverageA;

        [JsonProperty("coverageB")]
        public string CoverageB;

        [JsonProperty("coverageC")]
        public string CoverageC;

        [JsonProperty("coverageD")]
        public string CoverageD;

        [JsonProperty("coverageE")]
        public string CoverageE;

        [JsonProperty("coverageF")]
        public string CoverageF;

        [JsonProperty("hurricaneDeductible")]
        public string HurricaneDeductible;

        [JsonProperty("nonHurricaneDeductible")]
        public string NonHurricaneDeductible;
    }

    /// <summary>
    /// Each answer is a string with no NullValueHandling, so all seventeen keys appear whenever
    /// this section is serialized, with unanswered ones as null.
    /// </summary>
    public class EligibilityQuestions
    {
        [JsonProperty("elgOwnedByCompany")]
        public string ElgOwnedByCompany;

        [JsonProperty("elgFiledSuit")]
        public string ElgFiledSuit;

        [JsonProperty("elgPrevailSuit")]
        public string ElgPrevailSuit;

        [JsonProperty("elgConvictedFraud")]
        public string ElgConvictedFraud;

        [JsonProperty("elgConvictedFelony")]
        public string ElgConvictedFelony;

        [JsonProperty("elgSinkhole")]
        public string ElgSinkhole;

        [JsonProperty("elgVacant")]
        public string ElgVacant;

        [JsonProperty("elgVacantMore30Days")]
        public string ElgVacantMore30Days;

        [JsonProperty("elgRentedToOthers60Days")]
        public string ElgRentedToOthers60Days;

        [JsonProperty("elgTwoFamilies")]
        public string ElgTwoFamilies;

        [JsonProperty("elgBusinessOnProperty")]
        public string ElgBusinessOnProperty;

        [JsonProperty("elgBusinessFootTraffic")]
        public string ElgBusinessFootTraffic;

        [JsonProperty("elgUnderAge21")]
        public string ElgUnderAge21;

        [JsonProperty("elgDuplicateInsurance")]
        public string ElgDuplicateInsurance;

        [JsonProperty("elgRejectedCoverage")]
        public string ElgRejectedCoverage;

        [JsonProperty("elgLapseCoverage")]
        public string ElgLapseCoverage;

        [JsonProperty("elgLapseOver30Days")]
        public string ElgLapseOver30Days;
    }

    #endregion

    #region Error

    /// <summary>
    /// Top-level error body, read through FromJson with the shared settings; CorrelationId is
    /// carried along with the code and message.
    /// </summary>
    public class Error
    {
        #region Public Methods

        /// <summary>
        /// Any exception from Newtonsoft.Json on malformed input reaches the caller, since nothing
        /// here catches it.
        /// </summary>
        public static Error FromJson(string json) => JsonConvert.DeserializeObject<Error>(json, Converter.Settings);

        #endregion

        [JsonProperty("errorMessage")]
        public string ErrorMessage;

        [JsonProperty("errorCode")]
        public string ErrorCode;

        [JsonProperty("correlationId")]
        public string CorrelationId;
    }

    /// <summary>
    /// One entry in ResponseData.ErrorMessages, tying an error code and text to the field it
    /// concerns.
    /// </summary>
    public class ErrorMessage
    {
        [JsonProperty("errorCode")]
        public string ErrorCode;

        /// <summary>
        /// The C# name differs from the JSON key because a member may not share its enclosing
        /// class's name; the attribute still binds it to errorMessage.
        /// </summary>
        [JsonProperty("errorMessage")]
        public string ErrorMessageResp;

        [JsonProperty("fieldName")]
        public string FieldName;
    }

    #endregion

    #region Request

    /// <summary>
    /// RiskAddresses is an array under the singular key riskAddress, and Coverages is an array too;
    /// sections are written as null when unset because none of them ignores nulls.
    /// </summary>
    public class Request
    {
        #region Public Methods

        /// <summary>
        /// Uses Converter.Settings, so a string such as PolicyEffectiveDate or a DOB is kept as
        /// written instead of being parsed as a date on the way in.
        /// </summary>
        public static Request FromJson(string json) => JsonConvert.DeserializeObject<Request>(json, Converter.Settings);

        #endregion

        [JsonProperty("productType")]
        public string ProductType;

        [JsonProperty("policyEffectiveDate")]
        public string PolicyEffectiveDate;

        [JsonProperty("riskAddress")]
        public RiskAddress[] RiskAddresses;

        [JsonProperty("applicantDetails")]
        public ApplicantDetails ApplicantDetails;

        /// <summary>
        /// Shares the ApplicantDetails shape with the main applicant; with no NullValueHandling, a
        /// request without a co-applicant sends coApplicantDetails as null rather than omitting it.
        /// </summary>
        [JsonProperty("coApplicantDetails")]
        public ApplicantDetails CoApplicantDetails;

        [JsonProperty("eligibilityQuestions")]
        public EligibilityQuestions EligibilityQuestions;

        [JsonProperty("consent")]
        public Consent Consent;

        [JsonProperty("coverages")]
        public Coverages[] Coverages;

        [JsonProperty("agentInfo")]
        public AgentInfo AgentInfo;

        [JsonProperty("propertyDetails")]
        public PropertyDetails PropertyDetails;

        [JsonProperty("optionalCoverage")]
        public OptionalCoverage OptionalCoverage;
    }

    #endregion

    #region Response

    /// <summary>
    /// Wraps the quote result under a single data key.
    /// </summary>
    public class Response
    {
        #region Public Methods

        /// <summary>
        /// A body without a data key leaves Data null, so callers check it before reading
        /// ResponseData.
        /// </summary>
        public static Response FromJson(string json) => JsonConvert.DeserializeObject<Response>(json, Converter.Settings);

        #endregion

        [JsonProperty("data")]
        public ResponseData Data;
    }

    /// <summary>
    /// Coverage amounts and the premium come back as strings, while Eligible is a bool that reads
    /// as false if the key is absent.
    /// </summary>
    public class ResponseData
    {
        [JsonProperty("totalPolicyPremium")]
        public string TotalPolicyPremium;

        [JsonProperty("coverageA")]
        public string CoverageA;

        [JsonProperty("coverageB")]
        public string CoverageB;

        [JsonProperty("coverageC")]
        public string CoverageC;

        [JsonProperty("coverageD")]
        public string CoverageD;

        [JsonProperty("coverageE")]
        public string CoverageE;

        [JsonProperty("coverageF")]
        public string CoverageF;

        [JsonProperty("hurricaneDeductible")]
        public string HurricaneDeductible;

        [JsonProperty("nonHurricaneDeductible")]
        public string NonHurricaneDeductible;

        [JsonProperty("additionalFungi")]
        public string AdditionalFungi;

        [JsonProperty("hurricaneScreenedEnclosure")]
        public string HurricaneScreenedEnclosure;

        [JsonProperty("ordinanceOrLaw")]
        public string OrdinanceOrLaw;

        [JsonProperty("sinkhole")]
        public string Sinkhole;

        [JsonProperty("waterBackup")]
        public string WaterBackup;

        [JsonProperty("xWind")]
        public string XWind;

        [JsonProperty("eligible")]
        public bool Eligible;

        [JsonProperty("quoteId")]
        public string QuoteId;

        [JsonProperty("bridgeURL")]
        public string BridgeURL;

        /// <summary>
        /// Left null when the response has no errorMessage key or gives it as null, so callers must
        /// test it before iterating; on output it is omitted when null.
        /// </summary>
        [JsonProperty("errorMessage", NullValueHandling = NullValueHandling.Ignore)]
        public ErrorMessage[] ErrorMessages;
    }

    /// <summary>
    /// Shared by the request's risk addresses and the applicant's mailing and prior addresses. The
    /// ZIP code stays a string, and the three optional members are omitted when null, so absent
    /// values are never sent as 0.
    /// </summary>
    public class RiskAddress
    {
        [JsonProperty("addressLine1")]
        public string AddressLine1;

        [JsonProperty("addressLine2")]
        public string AddressLine2;

        [JsonProperty("city")]
        public string City;

        [JsonProperty("state")]
        public string State;

        [JsonProperty("zipCode")]
        public string ZipCode;

        [JsonProperty("squareFootage", NullValueHandling = NullValueHandling.Ignore)]
        public int? SquareFootage;

        [JsonProperty("yearBuilt", NullValueHandling = NullValueHandling.Ignore)]
        public int? YearBuilt;

        [JsonProperty("country", NullValueHandling = NullValueHandling.Ignore)]
        public string Country;
    }


    #endregion

    #region Serialize

    /// <summary>
    /// ToJson extension overloads for the three top-level types, each using Converter.Settings so
    /// writing and reading share one set of options.
    /// </summary>
    public static class Serialize
    {
        public static string ToJson(this Request self) => JsonConvert.SerializeObject(self, Converter.Settings);
        public static string ToJson(this Response self) => JsonConvert.SerializeObject(self, Converter.Settings);
        public static string ToJson(this Error self) => JsonConvert.SerializeObject(self, Converter.Settings);
    }

    #endregion

    #region Converter

    /// <summary>
    /// Shared options for every FromJson and ToJson in this namespace.
    /// MetadataPropertyHandling.Ignore makes keys such as $type or $id read as ordinary properties,
    /// and DateParseHandling.None keeps date-like strings as strings, so the string date fields
    /// round-trip unchanged.
    /// </summary>
    internal static class Converter
    {
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None
        };
    }

    #endregion
}
