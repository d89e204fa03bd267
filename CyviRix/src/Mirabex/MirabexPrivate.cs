using Newtonsoft.Json;

namespace CyviRix.Mirabex.MirabexPrivate
{
    /// <summary>
    /// Private flood quote request.
    /// </summary>
    public class PrivateRequest
    {
        [JsonProperty("vendorUUID", NullValueHandling = NullValueHandling.Ignore)]
        public string VendorUUID { get; set; }

        [JsonProperty("quoteNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string QuoteNumber { get; set; }

        [JsonProperty("quoteDrpId", NullValueHandling = NullValueHandling.Ignore)]
        public string QuoteDrpId { get; set; }

        [JsonProperty("effectiveDate", NullValueHandling = NullValueHandling.Ignore)]
        public string EffectiveDate { get; set; }

        [JsonProperty("loanClosing", NullValueHandling = NullValueHandling.Ignore)]
        public string LoanClosing { get; set; }

        [JsonProperty("applicantType", NullValueHandling = NullValueHandling.Ignore)]
        public string ApplicantType { get; set; }

        [JsonProperty("businessNameIndicator", NullValueHandling = NullValueHandling.Ignore)]
        public string BusinessNameIndicator { get; set; }

        [JsonProperty("insuredFirstName1", NullValueHandling = NullValueHandling.Ignore)]
        public string InsuredFirstName1 { get; set; }

        [JsonProperty("insuredLastName1", NullValueHandling = NullValueHandling.Ignore)]
        public string InsuredLastName1 { get; set; }

        [JsonProperty("insuredFirstName2", NullValueHandling = NullValueHandling.Ignore)]
        public string InsuredFirstName2 { get; set; }

        [JsonProperty("insuredLastName2", NullValueHandling = NullValueHandling.Ignore)]
        public string InsuredLastName2 { get; set; }

        [JsonProperty("insuredEmail", NullValueHandling = NullValueHandling.Ignore)]
        public string InsuredEmail { get; set; }

        [JsonProperty("insuredPhone", NullValueHandling = NullValueHandling.Ignore)]
        public long? InsuredPhone { get; set; }

        [JsonProperty("businessName1", NullValueHandling = NullValueHandling.Ignore)]
        public string BusinessName1 { get; set; }

        [JsonProperty("mailingAddressSameAsProperty", NullValueHandling = NullValueHandling.Ignore)]
        public string MailingAddressSameAsProperty { get; set; }

        [JsonProperty("propertyAddress", NullValueHandling = NullValueHandling.Ignore)]
        public PrivateAddress PropertyAddress { get; set; }

        [JsonProperty("mailingAddress", NullValueHandling = NullValueHandling.Ignore)]
        public PrivateAddress MailingAddress { get; set; }

        [JsonProperty("firstFloorElevation", NullValueHandling = NullValueHandling.Ignore)]
        public string FirstFloorElevation { get; set; }

        [JsonProperty("basementCoverageEndorsement", NullValueHandling = NullValueHandling.Ignore)]
        public string BasementCoverageEndorsement { get; set; }

        [JsonProperty("foundationType", NullValueHandling = NullValueHandling.Ignore)]
        public string FoundationType { get; set; }

        [JsonProperty("numberOfFloors", NullValueHandling = NullValueHandling.Ignore)]
        public string NumberOfFloors { get; set; }

        [JsonProperty("numberOfFamilies", NullValueHandling = NullValueHandling.Ignore)]
        public string NumberOfFamilies { get; set; }

        [JsonProperty("buildingUsage", NullValueHandling = NullValueHandling.Ignore)]
        public string BuildingUsage { get; set; }

        [JsonProperty("buildingPurpose", NullValueHandling = NullValueHandling.Ignore)]
        public string BuildingPurpose { get; set; }

        [JsonProperty("isInsuredsPrincipleResidence", NullValueHandling = NullValueHandling.Ignore)]
        public string IsInsuredsPrincipleResidence { get; set; }

        [JsonProperty("yearBuilt")]
        public int YearBuilt { get; set; }

        [JsonProperty("squareFootage")]
        public int SquareFootage { get; set; }

        [JsonProperty("constructionType", NullValueHandling = NullValueHandling.Ignore)]
        public string ConstructionType { get; set; }

        [JsonProperty("floodZone", NullValueHandling = NullValueHandling.Ignore)]
        public string FloodZone { get; set; }

        [JsonProperty("deductible", NullValueHandling = NullValueHandling.Ignore)]
        public string Deductible { get; set; }

        [JsonProperty("nfipPolicyNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string NfipPolicyNumber { get; set; }

        [JsonProperty("nfipDrpId", NullValueHandling = NullValueHandling.Ignore)]
        public string NfipDrpId { get; set; }

        [JsonProperty("coverages", NullValueHandling = NullValueHandling.Ignore)]
        public PrivateCoverage[] Coverages { get; set; }

        [JsonProperty("priorLosses", NullValueHandling = NullValueHandling.Ignore)]
        public string PriorLosses { get; set; }

        [JsonProperty("underwriting", NullValueHandling = NullValueHandling.Ignore)]
        public PrivateUnderwriting Underwriting { get; set; }
    }

    public class PrivateAddress
    {
        [JsonProperty("address1", NullValueHandling = NullValueHandling.Ignore)]
        public string Address1 { get; set; }

        [JsonProperty("address2", NullValueHandling = NullValueHandling.Ignore)]
        public string Address2 { get; set; }

        [JsonProperty("city", NullValueHandling = NullValueHandling.Ignore)]
        public string City { get; set; }

        [JsonProperty("state", NullValueHandling = NullValueHandling.Ignore)]
        public string State { get; set; }

        [JsonProperty("zipCode", NullValueHandling = NullValueHandling.Ignore)]
        public string ZipCode { get; set; }
    }

    public class PrivateCoverage
    {
        [JsonProperty("coverageName", NullValueHandling = NullValueHandling.Ignore)]
        public string CoverageName { get; set; }

        [JsonProperty("coverageAmount", NullValueHandling = NullValueHandling.Ignore)]
        public int? CoverageAmount { get; set; }
    }

    public class PrivateUnderwriting
    {
        [JsonProperty("isUnderConstructionAffectsHabitability", NullValueHandling = NullValueHandling.Ignore)]
        public string IsUnderConstructionAffectsHabitability { get; set; }

        [JsonProperty("isOverWaterOrSeawardOfMeanHighTide", NullValueHandling = NullValueHandling.Ignore)]
        public string IsOverWaterOrSeawardOfMeanHighTide { get; set; }

        [JsonProperty("isMobileManufacturedOrPrefabricatedHome", NullValueHandling = NullValueHandling.Ignore)]
        public string IsMobileManufacturedOrPrefabricatedHome { get; set; }

        [JsonProperty("isContainerBuildingOrCondemnedPropertyOrLogCabin", NullValueHandling = NullValueHandling.Ignore)]
        public string IsContainerBuildingOrCondemnedPropertyOrLogCabin { get; set; }

        [JsonProperty("isSingleCondoUnitOrApartment", NullValueHandling = NullValueHandling.Ignore)]
        public string IsSingleCondoUnitOrApartment { get; set; }

        [JsonProperty("isAnyPortionCommercial", NullValueHandling = NullValueHandling.Ignore)]
        public string IsAnyPortionCommercial { get; set; }

        [JsonProperty("isWindstormHurricaneAndTropicalStormCoverage", NullValueHandling = NullValueHandling.Ignore)]
        public string IsWindstormHurricaneAndTropicalStormCoverage { get; set; }
    }

    /// <summary>
    /// Private quote result: quote number and id, the deductible options with their premiums, the
    /// coverages, and the messages (under Data when the quote failed).
    /// </summary>
    public class PrivateResponse
    {
        [JsonProperty("message", NullValueHandling = NullValueHandling.Ignore)]
        public string Message { get; set; }

        [JsonProperty("quoteNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string QuoteNumber { get; set; }

        [JsonProperty("drpid", NullValueHandling = NullValueHandling.Ignore)]
        public string Drpid { get; set; }

        [JsonProperty("messages", NullValueHandling = NullValueHandling.Ignore)]
        public ResponseMessage[] Messages { get; set; }

        [JsonProperty("deductibleOptions", NullValueHandling = NullValueHandling.Ignore)]
        public PrivateResponseDeductibleOption[] DeductibleOptions { get; set; }

        [JsonProperty("coverages", NullValueHandling = NullValueHandling.Ignore)]
        public PrivateResponseCoverage[] Coverages { get; set; }

        [JsonProperty("data", NullValueHandling = NullValueHandling.Ignore)]
        public PrivateResponseData Data { get; set; }

        public static PrivateResponse FromJson(string json) => JsonConvert.DeserializeObject<PrivateResponse>(json, Converter.Settings);
    }

    public class PrivateResponseData
    {
        [JsonProperty("quoteNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string QuoteNumber { get; set; }

        [JsonProperty("messages", NullValueHandling = NullValueHandling.Ignore)]
        public ResponseMessage[] Messages { get; set; }
    }

    public class PrivateResponseDeductibleOption
    {
        [JsonProperty("displayOrder")]
        public int DisplayOrder { get; set; }

        [JsonProperty("deductible")]
        public int Deductible { get; set; }

        [JsonProperty("totalPremium")]
        public decimal TotalPremium { get; set; }
    }

    public class PrivateResponseCoverage
    {
        [JsonProperty("coverageName", NullValueHandling = NullValueHandling.Ignore)]
        public string CoverageName { get; set; }

        [JsonProperty("coverageAmount")]
        public int CoverageAmount { get; set; }
    }
}
