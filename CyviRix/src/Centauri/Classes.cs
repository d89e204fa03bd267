/*
 * Holds the request and response models for a quote exchange, plus the serializer settings both
 * directions share. A caller fills a Request with its Policy, Property, Coverages, Applicant and
 * PriorLosses parts and turns it into JSON with the ToJson extension. The reply text goes through
 * Response.FromJson into a Response, whose Premiums and Errors arrays carry per-coverage figures
 * and field-level problems. Both calls read the one static Converter.Settings, so a change there
 * alters the outgoing and incoming formats together.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.Configuration;

using Newtonsoft.Json;
using System.Text.Json;

namespace CyviRix.Centauri
{
    /// <summary>
    /// Outgoing payload whose keys are PascalCase; Username and Password travel inside the JSON
    /// body, so any logged ToJson output contains them.
    /// </summary>
    public class Request
    {
        [JsonProperty("Source")]
        public string Source { get; set; }

        [JsonProperty("Username")]
        public string Username { get; set; }

        [JsonProperty("Password")]
        public string Password { get; set; }

        [JsonProperty("AgencyCode")]
        public string AgencyCode { get; set; }

        [JsonProperty("QuoteID")]
        public string QuoteId { get; set; }

        /// <summary>
        /// A Guid is a value type, so NullValueHandling.Ignore never drops it and it is written
        /// whether or not it was set.
        /// </summary>
        [JsonProperty("TransactionID")]
        public Guid TransactionId { get; set; }

        /// <summary>
        /// Nested objects and lists left null are omitted by NullValueHandling.Ignore; for example,
        /// a Request with PriorLosses null sends no PriorLosses key, whereas an empty list is sent
        /// as [].
        /// </summary>
        [JsonProperty("Policy")]
        public Policy Policy { get; set; }

        [JsonProperty("Property")]
        public Property Property { get; set; }

        [JsonProperty("Coverages")]
        public List<Coverage> Coverages { get; set; }

        /// <summary>
        /// The key is singular but holds a JSON array of Applicant objects.
        /// </summary>
        [JsonProperty("Applicant")]
        public List<Applicant> Applicant { get; set; }

        [JsonProperty("PriorLosses")]
        public List<PriorLoss> PriorLosses { get; set; }
    }

    /// <summary>
    /// Coverage choices; bool flags are always sent, false when unset, while string options
    /// disappear from ToJson output whenever they are null.
    /// </summary>
    public class Policy
    {
        [JsonProperty("State")]
        public string State { get; set; }

        [JsonProperty("EffectiveDate")]
        public string EffectiveDate { get; set; }

        /// <summary>
        /// Term and AopDeductible are ints, so an unset value goes out as 0 rather than being
        /// omitted.
        /// </summary>
        [JsonProperty("Term")]
        public int Term { get; set; }

        [JsonProperty("Form")]
        public string Form { get; set; }

        [JsonProperty("AOPDeductible")]
        public int AopDeductible { get; set; }

        /// <summary>
        /// Unlike AopDeductible this is text, so whatever formatting the caller supplies is sent
        /// verbatim.
        /// </summary>
        [JsonProperty("HURDeductible")]
        public string HurDeductible { get; set; }

        [JsonProperty("LimitedFungi")]
        public string LimitedFungi { get; set; }

        [JsonProperty("WaterBackup")]
        public bool WaterBackup { get; set; }

        [JsonProperty("LimitedWaterDamage")]
        public bool LimitedWaterDamage { get; set; }

        [JsonProperty("OrdinanceOrLaw")]
        public string OrdinanceOrLaw { get; set; }

        [JsonProperty("WaterDamageExcl")]
        public bool WaterDamageExcl { get; set; }

        [JsonProperty("PersPropRepl")]
        public bool PersPropRepl { get; set; }

        [JsonProperty("PersonalInjuryCoverage")]
        public bool PersonalInjuryCoverage { get; set; }

        [JsonProperty("EquipmentBreakdownCoverage")]
        public bool EquipmentBreakdownCoverage { get; set; }

        [JsonProperty("IdentityFraudCoverage")]
        public bool IdentityFraudCoverage { get; set; }

        [JsonProperty("StarPackage")]
        public string StarPackage { get; set; }

        [JsonProperty("LossAssessmentCoverage")]
        public string LossAssessmentCoverage { get; set; }

        [JsonProperty("ScreenedEnclosure")]
        public string ScreenedEnclosure { get; set; }

        [JsonProperty("ScreenedEnclosureLimit")]
        public string ScreenedEnclosureLimit { get; set; }

        [JsonProperty("AnimalLiabilityCoverage")]
        public bool AnimalLiabilityCoverage { get; set; }

        [JsonProperty("HomeComputerCoverage")]
        public string HomeComputerCoverage { get; set; }

        [JsonProperty("ServiceLineEnhancement")]
        public bool ServiceLineEnhancement { get; set; }

        [JsonProperty("GolfCartCoverage")]
        public string GolfCartCoverage { get; set; }

        /// <summary>
        /// Hyphenated keys are not valid C# identifiers, so the attributes map them onto
        /// Isl-prefixed property names.
        /// </summary>
        [JsonProperty("ISL-JewelryWatchesFurs")]
        public string IslJewelryWatchesFurs { get; set; }

        [JsonProperty("ISL-Silverware")]
        public string IslSilverware { get; set; }

        [JsonProperty("IncreasedReplacementCost")]
        public bool IncreasedReplacementCost { get; set; }

        [JsonProperty("SpecialPersProp")]
        public bool SpecialPersProp { get; set; }

        [JsonProperty("SinkholeLoss")]
        public bool SinkholeLoss { get; set; }

        [JsonProperty("SeasonalDwelling")]
        public bool SeasonalDwelling { get; set; }

        [JsonProperty("UnitOwnersCoverage")]
        public bool UnitOwnersCoverage { get; set; }

        [JsonProperty("UnitOwnersRentalToOthers")]
        public string UnitOwnersRentalToOthers { get; set; }

        /// <summary>
        /// The flag is always sent but the limit only when set, so true with a null limit produces
        /// the flag and no limit key.
        /// </summary>
        [JsonProperty("PersPropAtOtherResidences")]
        public bool PersPropAtOtherResidences { get; set; }
        [JsonProperty("PersPropAtOtherResidencesLimit")]
        public string PersPropAtOtherResidencesLimit { get; set; }

        [JsonProperty("FloodZone")]
        public string FloodZone { get; set; }

        [JsonProperty("CompanionFloodPolicy")]
        public string CompanionFloodPolicy { get; set; }

        [JsonProperty("AddCentauriPrivateFloodCoverage")]
        public bool AddCentauriPrivateFloodCoverage { get; set; }

        [JsonProperty("FloodCoverageA")]
        public string FloodCoverageA { get; set; }

        [JsonProperty("FloodCoverageC")]
        public string FloodCoverageC { get; set; }

        [JsonProperty("FloodDeductible")]
        public string FloodDeductible { get; set; }
    }

    /// <summary>
    /// Details of the insured structure; most values are strings passed through as given, with the
    /// int and bool fields noted below.
    /// </summary>
    public class Property
    {
        [JsonProperty("PropertyAddress")]
        public string PropertyAddress { get; set; }

        [JsonProperty("PropertyAddress2")]
        public string PropertyAddress2 { get; set; }

        [JsonProperty("PropertyCity")]
        public string PropertyCity { get; set; }

        [JsonProperty("PropertyState")]
        public string PropertyState { get; set; }

        [JsonProperty("PropertyZip")]
        public string PropertyZip { get; set; }

        [JsonProperty("PropertyCounty")]
        public string PropertyCounty { get; set; }

        [JsonProperty("DistanceToWater")]
        public string DistanceToWater { get; set; }

        [JsonProperty("DistanceToCoast")]
        public string DistanceToCoast { get; set; }

        [JsonProperty("ProtectionClass")]
        public string ProtectionClass { get; set; }

        [JsonProperty("BCEG")]
        public string Bceg { get; set; }

        [JsonProperty("DistanceToFireStation")]
        public string DistanceToFireStation { get; set; }

        [JsonProperty("DistanceToHydrant")]
        public string DistanceToHydrant { get; set; }

        [JsonProperty("StructureOwnership")]
        public string StructureOwnership { get; set; }

        [JsonProperty("PropertyUsage")]
        public string PropertyUsage { get; set; }

        [JsonProperty("StructureType")]
        public string StructureType { get; set; }

        [JsonProperty("NoMonthsOccupied")]
        public string NoMonthsOccupied { get; set; }

        [JsonProperty("IsPropertyRented")]
        public bool IsPropertyRented { get; set; }

        /// <summary>
        /// YearBuilt, SqFootage and the four system-installation years are ints, so unset ones are
        /// serialized as 0 rather than dropped.
        /// </summary>
        [JsonProperty("YearBuilt")]
        public int YearBuilt { get; set; }

        [JsonProperty("DatePurchased")]
        public string DatePurchased { get; set; }

        [JsonProperty("SqFootage")]
        public int SqFootage { get; set; }

        [JsonProperty("ExteriorWall")]
        public string ExteriorWall { get; set; }

        [JsonProperty("ConstructionType")]
        public string ConstructionType { get; set; }

        [JsonProperty("NoofStories")]
        public string NoofStories { get; set; }

        [JsonProperty("RoofShape")]
        public string RoofShape { get; set; }

        [JsonProperty("RoofMaterial")]
        public string RoofMaterial { get; set; }

        [JsonProperty("RoofingRenovationYear")]
        public string RoofingRenovationYear { get; set; }

        [JsonProperty("FoundationType")]
        public string FoundationType { get; set; }

        [JsonProperty("FloorUnitLevel")]
        public string FloorUnitLevel { get; set; }

        [JsonProperty("ElectricalType")]
        public string ElectricalType { get; set; }

        [JsonProperty("PrimaryHeatType")]
        public string PrimaryHeatType { get; set; }

        [JsonProperty("WoodBurningStove")]
        public bool WoodBurningStove { get; set; }

        [JsonProperty("AccreditedBuilder")]
        public bool AccreditedBuilder { get; set; }

        [JsonProperty("SecCommunity")]
        public string SecCommunity { get; set; }

        [JsonProperty("FireProtection")]
        public string FireProtection { get; set; }

        [JsonProperty("BurglarProtection")]
        public string BurglarProtection { get; set; }

        [JsonProperty("Sprinkler")]
        public string Sprinkler { get; set; }

        [JsonProperty("WinMitForm")]
        public string WinMitForm { get; set; }

        [JsonProperty("WMDateOfInspection")]
        public string WMDateOfInspection { get; set; }

        [JsonProperty("RoofCover")]
        public string RoofCover { get; set; }

        [JsonProperty("RoofDeckAttachment")]
        public string RoofDeckAttachment { get; set; }

        [JsonProperty("RoofWallConnection")]
        public string RoofWallConnection { get; set; }

        [JsonProperty("RoofGeometry")]
        public string RoofGeometry { get; set; }

        [JsonProperty("SWR")]
        public bool Swr { get; set; }

        [JsonProperty("OpeningProtection")]
        public string OpeningProtection { get; set; }

        [JsonProperty("Terrain")]
        public string Terrain { get; set; }

        /// <summary>
        /// For example, a Property with only YearBuilt = 1998 set still sends
        /// YearElectricalSystemInstalled, YearPlumbingSystemInstalled, YearHeatingSystemInstalled
        /// and YearAirConditioningSystemInstalled as 0.
        /// </summary>
        [JsonProperty("YearElectricalSystemInstalled")]
        public int YearElectricalSystemInstalled { get; set; }

        [JsonProperty("YearPlumbingSystemInstalled")]
        public int YearPlumbingSystemInstalled { get; set; }

        [JsonProperty("YearHeatingSystemInstalled")]
        public int YearHeatingSystemInstalled { get; set; }

        [JsonProperty("YearAirConditioningSystemInstalled")]
        public int YearAirConditioningSystemInstalled { get; set; }

        [JsonProperty("WindSpeed")]
        public string WindSpeed { get; set; }
    }

    

    /// <summary>
    /// One past loss per entry; LossDate stays text and is sent exactly as the caller formats it.
    /// </summary>
    public class PriorLoss
    {
        [JsonProperty("LossID")]
        public int LossId { get; set; }

        [JsonProperty("Type")]
        public string Type { get; set; }

        [JsonProperty("LossDate")]
        public string LossDate { get; set; }
 
        [JsonProperty("CauseOfLoss")]
        public string CauseOfLoss { get; set; }

        [JsonProperty("LossDescription")]
        public string LossDescription { get; set; }

        /// <summary>
        /// Decimal keeps base-10 amounts exact, so 1234.56 is written as 1234.56 with no binary
        /// rounding.
        /// </summary>
        [JsonProperty("AmtPaid")]
        public decimal AmtPaid { get; set; }

        [JsonProperty("ClaimStatus")]
        public string ClaimStatus { get; set; }
    }

    /// <summary>
    /// Reply payload, read with Converter.Settings; its keys are camelCase, unlike the PascalCase
    /// keys of Request.
    /// </summary>
    public class Response
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("transactionID")]
        public Guid TransactionId { get; set; }

        /// <summary>
        /// DateParseHandling.None leaves date text as a string token, and the DateTimeOffset
        /// property type drives the conversion; text that is not a parseable date makes FromJson
        /// throw.
        /// </summary>
        [JsonProperty("transactionDt")]
        public DateTimeOffset TransactionDt { get; set; }

        [JsonProperty("effectiveDate")]
        public DateTimeOffset EffectiveDate { get; set; }

        [JsonProperty("term")]
        public int Term { get; set; }

        /// <summary>
        /// The overall premium as text; Premiums holds the per-coverage breakdown.
        /// </summary>
        [JsonProperty("premium")]
        public string Premium { get; set; }

        [JsonProperty("quoteID")]
        public string QuoteId { get; set; }

        [JsonProperty("quoteLink")]
        public string QuoteLink { get; set; }

        [JsonProperty("quoteSheetLink")]
        public string QuoteSheetLink { get; set; }

        [JsonProperty("messages")]
        public string[] Messages { get; set; }

        [JsonProperty("premiums")]
        public Premium[] Premiums { get; set; }

        [JsonProperty("errors")]
        public Errors[] Errors { get; set; }

        /// <summary>
        /// NullValueHandling.Ignore also applies on read: a JSON null leaves the property at its
        /// default, so Messages, Premiums and Errors can each be null and need checking before use.
        /// </summary>
        public static Response FromJson(string json)
        {
            return JsonConvert.DeserializeObject<Response>(json, Converter.Settings);
        }
    }

    public class Premium
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("coverageID")]
        public string CoverageId { get; set; }

        /// <summary>
        /// Named this way because C# forbids a member with the same name as its enclosing type
        /// Premium.
        /// </summary>
        [JsonProperty("premium")]
        public string PremiumPremium { get; set; }

        [JsonProperty("limit")]
        public string Limit { get; set; }

        [JsonProperty("deductible")]
        public string Deductible { get; set; }
    }

    /// <summary>
    /// One field-level problem, pairing the offending field name with its message.
    /// </summary>
    public class Errors
    {
        [JsonProperty("fieldName")]
        public string FieldName { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }

    public class ScheduledProperty
    {
        [JsonProperty("ScheduleID")]
        public string ScheduleId { get; set; }

        [JsonProperty("Type")]
        public string Type { get; set; }

        /// <summary>
        /// The amount is text, so it is sent in whatever format the caller stores.
        /// </summary>
        [JsonProperty("Amt")]
        public string Amt { get; set; }
    }

    /// <summary>
    /// Extension method, so a Request is written with request.ToJson(); it shares
    /// Converter.Settings with Response.FromJson.
    /// </summary>
    public static class Serialization
    {
        public static string ToJson(this Request self) => JsonConvert.SerializeObject(self, Converter.Settings);
    }

    /// <summary>
    /// Internal keeps these settings inside this assembly; the field is static and readonly, but
    /// the object's properties stay mutable, so changing one at runtime affects every later ToJson
    /// and FromJson call.
    /// </summary>
    internal static class Converter
    {
        /// <summary>
        /// MetadataPropertyHandling.Ignore treats keys such as $type as ordinary data, and
        /// NullValueHandling.Ignore drops null properties on write and skips null values on read.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
        };
    }
}
