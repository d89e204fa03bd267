/*
 * Defines the JSON shapes, mapped with Newtonsoft.Json attributes, for a property quote request
 * and its reply. A HiscoxRequest carries two sibling objects. HiscoxData holds applicant, policy
 * and address fields. HiscoxDetails wraps one request with insured values plus primary and
 * secondary building modifiers, including arrays of prior losses and elevation details. A
 * HiscoxResponse wraps a message and HiscoxContents, which holds policy identifiers, a quote made
 * of numbered options with coverages, fees and totals, and an array of error entries. Each
 * top-level type is built from a JSON string by its static FromJson, which passes
 * Converter.Settings.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;

namespace CyviRix.Mirabex.MirabexHiscox
{
    /// <summary>
    /// Only wraps the request object, so the property details sit at details.request in the JSON,
    /// one level deeper than the carrier data.
    /// </summary>
    public class HiscoxDetails
    {
        [JsonProperty("request")]
        public HiscoxDetailsRequest Request { get; set; }
    }

    public class HiscoxDetailsRequest
    {
        /// <summary>
        /// A plain int with no null handling, so it is written as 0 when never set.
        /// </summary>
        [JsonProperty("dwellingTiv")]
        public int DwellingTiv { get; set; }

        /// <summary>
        /// On read, a JSON null for this key is skipped instead of stored, leaving the int at 0; on
        /// write the int is emitted even when it is 0.
        /// </summary>
        [JsonProperty("personalPropertyTiv", NullValueHandling = NullValueHandling.Ignore)]
        public int PersonalPropertyTiv { get; set; }

        /// <summary>
        /// Left out of the JSON when null, so a caller with no cost-value type can leave it unset.
        /// </summary>
        [JsonProperty("personalPropertyCostValueType", NullValueHandling = NullValueHandling.Ignore)]
        public string PersonalPropertyCostValueType { get; set; }

        [JsonProperty("primaryMods")]
        public HiscoxPrimaryMods PrimaryMods { get; set; }

        [JsonProperty("secondaryMods")]
        public HiscoxSecondaryMods SecondaryMods { get; set; }
    }

    /// <summary>
    /// One entry of SecondaryMods.ElevationDetails; both members are free-form strings and nothing
    /// here checks their values.
    /// </summary>
    public class HiscoxElevationDetail
    {
        [JsonProperty("type")]
        public string Type { get; set; }
        
        [JsonProperty("completionStatus")]
        public string CompletionStatus { get; set; }
    }

    /// <summary>
    /// One element of HiscoxContents.Errors; each entry holds a single message string under the key
    /// error.
    /// </summary>
    public class HiscoxErrors
    {
        [JsonProperty("error")]
        public string Error { get; set; }
    }

    /// <summary>
    /// One fee line of a quote option; Value is a double, so fractional amounts are kept.
    /// </summary>
    public class HiscoxFee
    {
        [JsonProperty("feeDescription")]
        public string FeeDescription { get; set; }

        [JsonProperty("value")]
        public double Value { get; set; }
    }

    /// <summary>
    /// The three int members are written as 0 whenever the caller leaves them unset, since an int
    /// cannot be null.
    /// </summary>
    public class HiscoxPrimaryMods
    {
        [JsonProperty("occupancy")]
        public string Occupancy { get; set; }

        [JsonProperty("construction")]
        public string Construction { get; set; }

        [JsonProperty("buildingPurpose")]
        public string BuildingPurpose { get; set; }

        [JsonProperty("yearBuilt")]
        public int YearBuilt { get; set; }

        [JsonProperty("noOfStories")]
        public int NoOfStories { get; set; }

        [JsonProperty("floorArea")]
        public int FloorArea { get; set; }
    }

    /// <summary>
    /// Yes/no answers such as IsElevated and BuildingOverWater are carried as strings, not bools,
    /// so the exact text sent is up to the caller.
    /// </summary>
    public class HiscoxSecondaryMods
    {
        [JsonProperty("isElevated")]
        public string IsElevated { get; set; }

        [JsonProperty("foundationType")]
        public string FoundationType { get; set; }

        /// <summary>
        /// Nullable, so an unknown height can be told apart from a height of 0.
        /// </summary>
        [JsonProperty("elevationHeight")]
        public double? ElevationHeight { get; set; }

        [JsonProperty("buildingOverWater")]
        public string BuildingOverWater { get; set; }

        [JsonProperty("hasBasement", NullValueHandling = NullValueHandling.Ignore)]
        public string HasBasement { get; set; }

        [JsonProperty("houseElevatedAfterPriorFloodLoss", NullValueHandling = NullValueHandling.Ignore)]
        public string HouseElevatedAfterPriorFloodLoss { get; set; }

        /// <summary>
        /// Left out only when null; an empty array is still written as [] because Ignore applies to
        /// null alone.
        /// </summary>
        [JsonProperty("priorFloodLosses", NullValueHandling = NullValueHandling.Ignore)]
        public HiscoxPriorFloodLoss[] PriorFloodLosses { get; set; }

        [JsonProperty("elevationDetails", NullValueHandling = NullValueHandling.Ignore)]
        public HiscoxElevationDetail[] ElevationDetails { get; set; }
    }

    /// <summary>
    /// One past loss; YearOfLoss has no null handling and is always present in written JSON.
    /// </summary>
    public class HiscoxPriorFloodLoss
    {
        [JsonProperty("yearOfLoss")]
        public int YearOfLoss { get; set; }

        /// <summary>
        /// On read, a JSON null here is skipped and the value stays 0, as with PersonalPropertyTiv.
        /// </summary>
        [JsonProperty("valueOfLoss", NullValueHandling = NullValueHandling.Ignore)]
        public double ValueOfLoss { get; set; }
    }

    /// <summary>
    /// The carrier data sent under "mirabex" with a Hiscox quote.
    /// </summary>
    public class HiscoxData
    {
        /// <summary>
        /// Every member of HiscoxData is left out of the JSON when null, so a body can carry only
        /// the fields a caller fills in.
        /// </summary>
        [JsonProperty("vendorUUID", NullValueHandling = NullValueHandling.Ignore)]
        public string VendorUUID { get; set; }

        [JsonProperty("drpId", NullValueHandling = NullValueHandling.Ignore)]
        public string DrpId { get; set; }

        [JsonProperty("policyState", NullValueHandling = NullValueHandling.Ignore)]
        public string PolicyState { get; set; }

        [JsonProperty("policyNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string PolicyNumber { get; set; }

        [JsonProperty("policyCode", NullValueHandling = NullValueHandling.Ignore)]
        public string PolicyCode { get; set; }

        /// <summary>
        /// Nullable so it can be omitted entirely; a plain int would always be sent.
        /// </summary>
        [JsonProperty("policyOccur", NullValueHandling = NullValueHandling.Ignore)]
        public int? PolicyOccur { get; set; }

        [JsonProperty("waitingPeriod", NullValueHandling = NullValueHandling.Ignore)]
        public string WaitingPeriod { get; set; }

        /// <summary>
        /// Kept as a string; no date parsing or formatting happens in this type, so the caller sets
        /// the exact text.
        /// </summary>
        [JsonProperty("effectiveDate", NullValueHandling = NullValueHandling.Ignore)]
        public string EffectiveDate { get; set; }

        [JsonProperty("applicantType", NullValueHandling = NullValueHandling.Ignore)]
        public string ApplicantType { get; set; }

        [JsonProperty("insuredFirstName", NullValueHandling = NullValueHandling.Ignore)]
        public string InsuredFirstName { get; set; }

        [JsonProperty("insuredLastName", NullValueHandling = NullValueHandling.Ignore)]
        public string InsuredLastName { get; set; }

        [JsonProperty("businessName", NullValueHandling = NullValueHandling.Ignore)]
        public string BusinessName { get; set; }

        [JsonProperty("propertyStreetAddress", NullValueHandling = NullValueHandling.Ignore)]
        public string PropertyStreetAddress { get; set; }

        [JsonProperty("propertyDescAddress", NullValueHandling = NullValueHandling.Ignore)]
        public string PropertyDescAddress { get; set; }

        [JsonProperty("propertyCity", NullValueHandling = NullValueHandling.Ignore)]
        public string PropertyCity { get; set; }

        [JsonProperty("propertyState", NullValueHandling = NullValueHandling.Ignore)]
        public string PropertyState { get; set; }

        [JsonProperty("propertyZipCode", NullValueHandling = NullValueHandling.Ignore)]
        public string PropertyZipCode { get; set; }

        [JsonProperty("mailingStreetAddress", NullValueHandling = NullValueHandling.Ignore)]
        public string MailingStreetAddress { get; set; }

        [JsonProperty("mailingDescAddress", NullValueHandling = NullValueHandling.Ignore)]
        public string MailingDescAddress { get; set; }

        [JsonProperty("mailingCity", NullValueHandling = NullValueHandling.Ignore)]
        public string MailingCity { get; set; }

        [JsonProperty("mailingState", NullValueHandling = NullValueHandling.Ignore)]
        public string MailingState { get; set; }

        [JsonProperty("mailingZipCode", NullValueHandling = NullValueHandling.Ignore)]
        public string MailingZipCode { get; set; }

        [JsonProperty("floodZone", NullValueHandling = NullValueHandling.Ignore)]
        public string FloodZone { get; set; }

        [JsonProperty("underConstruction", NullValueHandling = NullValueHandling.Ignore)]
        public string UnderConstruction { get; set; }

        [JsonProperty("condoUnit", NullValueHandling = NullValueHandling.Ignore)]
        public string CondoUnit { get; set; }

        [JsonProperty("mobileHome", NullValueHandling = NullValueHandling.Ignore)]
        public string MobileHome { get; set; }
    }

    #region ===[ Request ]=====================================================================
    /// <summary>
    /// Top-level body with two sibling keys: the carrier data under "mirabex" and the property
    /// details under "details".
    /// </summary>
    public class HiscoxRequest
    {
        [JsonProperty("mirabex")]
        public HiscoxData Mirabex { get; set; }

        [JsonProperty("details")]
        public HiscoxDetails Details { get; set; }

        /// <summary>
        /// A body that is the JSON literal null yields null, so check the result before reading
        /// Mirabex or Details.
        /// </summary>
        public static HiscoxRequest FromJson(string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<HiscoxRequest>(json, Converter.Settings);
    }
    #endregion

    #region ===[ Response ]================================================================
    /// <summary>
    /// Top-level reply: Message is plain text and Contents carries the identifiers, quote options
    /// and errors.
    /// </summary>
    public class HiscoxResponse
    {
        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("contents")]
        public HiscoxContents Contents { get; set; }

        public static HiscoxResponse FromJson(string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<HiscoxResponse>(json, Converter.Settings);
    }
    #endregion

    public class HiscoxContents
    {
        [JsonProperty("policyState")]
        public string PolicyState { get; set; }

        [JsonProperty("policyNumber")]
        public string PolicyNumber { get; set; }

        [JsonProperty("policyCode")]
        public string PolicyCode { get; set; }

        /// <summary>
        /// A plain int here, unlike the nullable HiscoxData.PolicyOccur, so a reply without this
        /// key reads as 0.
        /// </summary>
        [JsonProperty("policyOccur")]
        public int PolicyOccur { get; set; }

        [JsonProperty("drpId")]
        public string DrpId { get; set; }

        [JsonProperty("optionNumber")]
        public int OptionNumber { get; set; }

        [JsonProperty("quote")]
        public HiscoxQuote Quote { get; set; }

        /// <summary>
        /// Stays null when the key is absent, so test for null before iterating.
        /// </summary>
        [JsonProperty("errors")]
        public HiscoxErrors[] Errors { get; set; }
    }

    public class HiscoxResponseCoverage
    {
        [JsonProperty("coverageType")]
        public string CoverageType { get; set; }

        [JsonProperty("value")]
        public int Value { get; set; }
    }

    /// <summary>
    /// The quote is only a list of options; each option carries its own premium, deductible, fees
    /// and totals.
    /// </summary>
    public class HiscoxQuote
    {
        [JsonProperty("options")]
        public HiscoxOption[] Options { get; set; }
    }

    public class HiscoxOption
    {
        [JsonProperty("optionNumber")]
        public int OptionNumber { get; set; }

        [JsonProperty("optionName")]
        public string OptionName { get; set; }

        [JsonProperty("coverage")]
        public HiscoxResponseCoverage[] Coverage { get; set; }

        /// <summary>
        /// Premium and Deductible are whole numbers in this type, while Rate, SubTotal, FeeTotal
        /// and GrandTotal keep fractions.
        /// </summary>
        [JsonProperty("premium")]
        public int Premium { get; set; }

        [JsonProperty("rate")]
        public double Rate { get; set; }

        [JsonProperty("deductible")]
        public int Deductible { get; set; }

        [JsonProperty("deductibleCategory")]
        public string DeductibleCategory { get; set; }

        [JsonProperty("fees")]
        public HiscoxFee[] Fees { get; set; }

        [JsonProperty("subTotal")]
        public double SubTotal { get; set; }

        [JsonProperty("feeTotal")]
        public double FeeTotal { get; set; }

        /// <summary>
        /// Read as given; nothing in this type checks it against SubTotal plus FeeTotal.
        /// </summary>
        [JsonProperty("grandTotal")]
        public double GrandTotal { get; set; }
    }
}
