/*
 * Defines the JSON contract for a quoting exchange. A Request, whose properties are all strings,
 * is written out through the Serialize extension methods, and the reply is read back into Response
 * and its nested Result through Response.FromJson. Both directions use the single shared
 * Converter.Settings object, so changing those settings alters outgoing and incoming JSON alike.
 * Every property declared here has a JsonProperty name, so the wire keys come from those attribute
 * strings and not from the C# names. Renaming a property leaves the JSON unchanged, but editing an
 * attribute string changes it. Nothing here validates values: whatever strings the caller sets are
 * serialized unchanged.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace CyviRix.AmericanTraditions
{
    /// <summary>
    /// Top-level reply object. Nothing here marks its properties as required, so either one is null
    /// after FromJson when the incoming JSON lacks that key.
    /// </summary>
    public class Response
    {
        /// <summary>
        /// Read from a JSON object that maps string keys to string values; it stays null when the
        /// reply has no Messages key.
        /// </summary>
        [JsonProperty("Messages")]
        public Dictionary<string, string> Messages { get; set; }

        [JsonProperty("Result")]
        public Result Result { get; set; }
        /// <summary>
        /// Deserializes with the shared Converter.Settings, so date-like strings are not pre-parsed
        /// by the reader and keys such as $type are not treated as type instructions; Json.NET
        /// throws on malformed JSON, so callers must handle that failure.
        /// </summary>
        public static Response FromJson(string json) => JsonConvert.DeserializeObject<Response>(json, Converter.Settings);
    }

    public class Result
    {
        /// <summary>
        /// Typed as DateTimeOffset while the matching Request property is a string, so this is the
        /// only date here that gets parsed; an unparseable value fails the whole FromJson call, and
        /// an absent key leaves default(DateTimeOffset) rather than null because the type is not
        /// nullable.
        /// </summary>
        [JsonProperty("EffectiveDate")]
        public DateTimeOffset EffectiveDate { get; set; }

        [JsonProperty("QuoteID")]
        public string QuoteId { get; set; }

        /// <summary>
        /// Null, not an empty list, when the reply carries no PayPlanOptions key, so callers must
        /// check before iterating.
        /// </summary>
        [JsonProperty("PayPlanOptions")]
        public List<PayPlanOption> PayPlanOptions { get; set; }

        /// <summary>
        /// Kept as a string, so the reply's formatting is preserved exactly and callers must parse
        /// it themselves before doing any arithmetic.
        /// </summary>
        [JsonProperty("Premium")]
        public string Premium { get; set; }

        /// <summary>
        /// Stored as a plain string; nothing here checks that it is a well-formed URL before a
        /// caller uses it.
        /// </summary>
        [JsonProperty("QuoteURL")]
        public string QuoteUrl { get; set; }
    }


    /// <summary>
    /// Outgoing quote request. Numeric and date values such as YearBuilt and EffectiveDate are
    /// strings too, so the caller does all formatting. Properties left null are dropped from the
    /// JSON by NullValueHandling.Ignore, but an empty string is still written out, so null and ""
    /// produce different payloads.
    /// </summary>
    public class Request
    {
        [JsonProperty("AccreditedBuilder")]
        public string AccreditedBuilder { get; set; }

        [JsonProperty("AgentID")]
        public string AgentId { get; set; }

        [JsonProperty("AnimalLiability")]
        public string AnimalLiability { get; set; }

        [JsonProperty("BCEG")]
        [System.Text.Json.Serialization.JsonConverter(typeof(ParseStringConverter))]
        public string Bceg { get; set; }

        [JsonProperty("BehavioralDataCategoryCode")]
        public string BehavioralDataCategoryCode { get; set; }

        /// <summary>
        /// The bio* and prior* keys start lower case on the wire, unlike most keys here; the
        /// JsonProperty strings must keep that exact casing, because Json.NET writes the name as
        /// given.
        /// </summary>
        [JsonProperty("bioEmail")]
        public string BioEmail { get; set; }

        [JsonProperty("bioFirstName")]
        public string BioFirstName { get; set; }

        [JsonProperty("bioHomePhone")]
        public string BioHomePhone { get; set; }

        [JsonProperty("bioLastName")]
        public string BioLastName { get; set; }

        [JsonProperty("bioMiddleInit")]
        public string BioMiddleInit { get; set; }

        [JsonProperty("BuildFaxRoofYear")]
        public string BuildFaxRoofYear { get; set; }

        [JsonProperty("BurglarAlarm")]
        public string BurglarAlarm { get; set; }

        [JsonProperty("CoastalCompositeScore")]
        public string CoastalCompositeScore { get; set; }

        [JsonProperty("CompanionPolicy")]
        public string CompanionPolicy { get; set; }

        [JsonProperty("ConstructionType")]
        public string ConstructionType { get; set; }

        /// <summary>
        /// Coverage amounts are strings like everything else, so values such as "250000" go out
        /// quoted and are never range-checked here.
        /// </summary>
        [JsonProperty("CoverageB")]
        public string CoverageB { get; set; }

        [JsonProperty("CoverageC")]
        public string CoverageC { get; set; }

        [JsonProperty("CoverageE")]
        public string CoverageE { get; set; }

        [JsonProperty("CoverageF")]
        public string CoverageF { get; set; }

        [JsonProperty("DwellingCvg")]
        public string DwellingCvg { get; set; }

        /// <summary>
        /// Written exactly as the caller formats it; unlike Result.EffectiveDate it is never parsed
        /// or reformatted by the serializer.
        /// </summary>
        [JsonProperty("EffectiveDate")]
        public string EffectiveDate { get; set; }

        [JsonProperty("EPolicy")]
        public string EPolicy { get; set; }

        [JsonProperty("EquipmentBreakdown")]
        public string EquipmentBreakdown { get; set; }

        [JsonProperty("ExcludeWindRate")]
        public string ExcludeWindRate { get; set; }

        [JsonProperty("FinancialResponsibility")]
        public string FinancialResponsibility { get; set; }

        [JsonProperty("FireAlarm")]
        public string FireAlarm { get; set; }

        [JsonProperty("FloodCoverage")]
        public string FloodCoverage { get; set; }

        /// <summary>
        /// Each EBFlag key pairs with a property of the same base name (FloodCoverage,
        /// RoofSurfacesPaymentSchedule, WaterBackupSumpOverflow), but the two are written
        /// independently and nothing here keeps them consistent.
        /// </summary>
        [JsonProperty("FloodCoverageEBFlag")]
        public string FloodCoverageEbFlag { get; set; }

        [JsonProperty("FloodHazards")]
        public string FloodHazards { get; set; }

        [JsonProperty("FloodInsuranceCarrier")]
        public string FloodInsuranceCarrier { get; set; }

        [JsonProperty("FloodPolicy")]
        public string FloodPolicy { get; set; }

        [JsonProperty("FloodPolicyNumber")]
        public string FloodPolicyNumber { get; set; }

        [JsonProperty("FloodZone")]
        public string FloodZone { get; set; }

        [JsonProperty("FortifiedHome")]
        public string FortifiedHome { get; set; }

        [JsonProperty("FungiMoldCoverage")]
        public string FungiMoldCoverage { get; set; }

        [JsonProperty("Geocode")]
        public string Geocode { get; set; }

        [JsonProperty("GolfCartPhyDamage")]
        public string GolfCartPhyDamage { get; set; }

        [JsonProperty("HardiplankSiding")]
        public string HardiplankSiding { get; set; }

        [JsonProperty("IdentityTheftExpenseCoverage")]
        public string IdentityTheftExpenseCoverage { get; set; }

        [JsonProperty("IncreasedDeductibles")]
        public string IncreasedDeductibles { get; set; }

        [JsonProperty("IncreasedLossAssessment")]
        public string IncreasedLossAssessment { get; set; }

        [JsonProperty("IncreasedReplacementCost")]
        public string IncreasedReplacementCost { get; set; }

        [JsonProperty("InflationGuard")]
        public string InflationGuard { get; set; }

        [JsonProperty("JewelryWatchFurs")]
        public string JewelryWatchFurs { get; set; }

        [JsonProperty("LocAddress")]
        public string LocAddress { get; set; }

        [JsonProperty("LocCity")]
        public string LocCity { get; set; }

        [JsonProperty("LocCounty")]
        public string LocCounty { get; set; }

        [JsonProperty("LocState")]
        public string LocState { get; set; }

        /// <summary>
        /// A string keeps leading zeros that a numeric type would lose, so a value like "01234" is
        /// written as given.
        /// </summary>
        [JsonProperty("LocZipCode")]
        [System.Text.Json.Serialization.JsonConverter(typeof(ParseStringConverter))]
        public string LocZipCode { get; set; }

        [JsonProperty("MapRiskConstructionType")]
        public string MapRiskConstructionType { get; set; }

        [JsonProperty("MatureOwner")]
        public string MatureOwner { get; set; }

        [JsonProperty("MHNewPurchase")]
        public string MhNewPurchase { get; set; }

        [JsonProperty("NBXCovC")]
        public string NbxCovC { get; set; }

        [JsonProperty("NBXWind")]
        public string NbxWind { get; set; }

        [JsonProperty("NetMetering")]
        public string NetMetering { get; set; }

        [JsonProperty("OrdinanceOrLaw")]
        public string OrdinanceOrLaw { get; set; }

        [JsonProperty("PermFoundation")]
        public string PermFoundation { get; set; }

        [JsonProperty("PersonalInjuryCoverage")]
        public string PersonalInjuryCoverage { get; set; }

        [JsonProperty("PlanID")]
        public string PlanId { get; set; }

        [JsonProperty("PoolCageCarports")]
        public string PoolCageCarports { get; set; }

        /// <summary>
        /// The five PreviousTerm_ keys keep the underscore on the wire while their C# names drop
        /// it; each one shares its base name with another property in this class.
        /// </summary>
        [JsonProperty("PreviousTerm_AnimalLiability")]
        public string PreviousTermAnimalLiability { get; set; }

        [JsonProperty("PreviousTerm_SinkholeLossCoverage")]
        public string PreviousTermSinkholeLossCoverage { get; set; }

        [JsonProperty("PreviousTerm_SolarPanelsCoverage")]
        public string PreviousTermSolarPanelsCoverage { get; set; }

        [JsonProperty("PreviousTerm_WaterDamage")]
        public string PreviousTermWaterDamage { get; set; }

        [JsonProperty("PreviousTerm_WaterDamageExclusion")]
        public string PreviousTermWaterDamageExclusion { get; set; }

        /// <summary>
        /// The two address lines are separate keys; a null second line is simply omitted from the
        /// output.
        /// </summary>
        [JsonProperty("priorAddress1")]
        public string PriorAddress1 { get; set; }

        [JsonProperty("priorAddress2")]
        public string PriorAddress2 { get; set; }

        [JsonProperty("priorCity")]
        public string PriorCity { get; set; }

        [JsonProperty("priorState")]
        public string PriorState { get; set; }

        [JsonProperty("priorZipCode")]
        public string PriorZipCode { get; set; }

        [JsonProperty("ProofofFireBurglarInstallation")]
        public string ProofofFireBurglarInstallation { get; set; }

        [JsonProperty("ProofOfWaterLossPreventionInstall")]
        public string ProofOfWaterLossPreventionInstall { get; set; }

        [JsonProperty("PropertyRiskReportTerrainID")]
        public string PropertyRiskReportTerrainId { get; set; }

        [JsonProperty("ProtectionClass")]
        [System.Text.Json.Serialization.JsonConverter(typeof(ParseStringConverter))]
        public string ProtectionClass { get; set; }

        [JsonProperty("RenovRoofingDate")] 
        [System.Text.Json.Serialization.JsonConverter(typeof(ParseStringConverter))]
        public string RenovRoofingDate { get; set; }

        [JsonProperty("ReplacementCostOnContent")]
        public string ReplacementCostOnContent { get; set; }

        [JsonProperty("RiverineCompositeScore")]
        public string RiverineCompositeScore { get; set; }

        [JsonProperty("RoofingMaterial")]
        public string RoofingMaterial { get; set; }

        [JsonProperty("RoofSurfacesPaymentSchedule")]
        public string RoofSurfacesPaymentSchedule { get; set; }

        [JsonProperty("RoofSurfacesPaymentScheduleEBFlag")]
        public string RoofSurfacesPaymentScheduleEbFlag { get; set; }

        /// <summary>
        /// All RTStandard…ID values are strings, so identifiers go out in whatever textual form the
        /// caller supplies; the C# names lower-case the abbreviations (Fbc, Id) while the wire keys
        /// keep them upper case.
        /// </summary>
        [JsonProperty("RTStandardFBCWindDesignID")]
        public string RtStandardFbcWindDesignId { get; set; }

        [JsonProperty("RTStandardFBCWindSpeedID")]
        public string RtStandardFbcWindSpeedId { get; set; }

        [JsonProperty("RTStandardIntPressureDesignID")]
        public string RtStandardIntPressureDesignId { get; set; }

        [JsonProperty("RTStandardOpenProtectionID")]
        public string RtStandardOpenProtectionId { get; set; }

        [JsonProperty("RTStandardRoofCoverID")]
        public string RtStandardRoofCoverId { get; set; }

        [JsonProperty("RTStandardRoofDeckAttachmentID")]
        public string RtStandardRoofDeckAttachmentId { get; set; }

        [JsonProperty("RTStandardRoofShapeID")]
        public string RtStandardRoofShapeId { get; set; }

        [JsonProperty("RTStandardRoofWallConnectionID")]
        public string RtStandardRoofWallConnectionId { get; set; }

        [JsonProperty("RTStandardSecondaryWaterResID")]
        public string RtStandardSecondaryWaterResId { get; set; }

        [JsonProperty("RTStandardTerrainID")]
        public string RtStandardTerrainId { get; set; }

        [JsonProperty("RTStandardWindBorneDebrisRegionID")]
        public string RtStandardWindBorneDebrisRegionId { get; set; }

        /// <summary>
        /// The SchPerProp* properties are independent keys, one per category; any category left
        /// null is omitted rather than sent as null.
        /// </summary>
        [JsonProperty("SchPerPropAntique")]
        public string SchPerPropAntique { get; set; }

        [JsonProperty("SchPerPropBicycle")]
        public string SchPerPropBicycle { get; set; }

        [JsonProperty("SchPerPropCameras")]
        public string SchPerPropCameras { get; set; }

        [JsonProperty("SchPerPropCoins")]
        public string SchPerPropCoins { get; set; }

        [JsonProperty("SchPerPropFineArtsBreakage")]
        public string SchPerPropFineArtsBreakage { get; set; }

        [JsonProperty("SchPerPropFineArtsNoBreakage")]
        public string SchPerPropFineArtsNoBreakage { get; set; }

        [JsonProperty("SchPerPropFurs")]
        public string SchPerPropFurs { get; set; }

        [JsonProperty("SchPerPropGolfersEq")]
        public string SchPerPropGolfersEq { get; set; }

        [JsonProperty("SchPerPropGunCollectible")]
        public string SchPerPropGunCollectible { get; set; }

        [JsonProperty("SchPerPropGunFired")]
        public string SchPerPropGunFired { get; set; }

        [JsonProperty("SchPerPropJewelry")]
        public string SchPerPropJewelry { get; set; }

        [JsonProperty("SchPerPropMiscPerProp")]
        public string SchPerPropMiscPerProp { get; set; }

        [JsonProperty("SchPerPropMusicalInstrument")]
        public string SchPerPropMusicalInstrument { get; set; }

        [JsonProperty("SchPerPropOtherSportsEq")]
        public string SchPerPropOtherSportsEq { get; set; }

        [JsonProperty("SchPerPropSilverware")]
        public string SchPerPropSilverware { get; set; }

        [JsonProperty("SchPerPropStamps")]
        public string SchPerPropStamps { get; set; }

        [JsonProperty("SecuredCommunity")]
        public string SecuredCommunity { get; set; }

        [JsonProperty("SeniorDiscount")]
        public string SeniorDiscount { get; set; }

        [JsonProperty("SilverwareGoldwarePewterware")]
        public string SilverwareGoldwarePewterware { get; set; }

        [JsonProperty("SinkholeLossCoverage")]
        public string SinkholeLossCoverage { get; set; }

        [JsonProperty("SmokerSurcharge")]
        public string SmokerSurcharge { get; set; }

        [JsonProperty("SolarPanelsCoverage")]
        public string SolarPanelsCoverage { get; set; }

        [JsonProperty("SpecialPersonPropCov")]
        public string SpecialPersonPropCov { get; set; }

        [JsonProperty("Subcompany")]
        public string Subcompany { get; set; }

        [JsonProperty("TerritoryID")]
        public string TerritoryId { get; set; }

        /// <summary>
        /// The ID suffix stays upper case on the wire for UserID, AgentID, TerritoryID and PlanID,
        /// whatever the C# casing.
        /// </summary>
        [JsonProperty("UserID")]
        public string UserId { get; set; }

        [JsonProperty("WaterBackupSumpOverflow")]
        public string WaterBackupSumpOverflow { get; set; }

        [JsonProperty("WaterBackupSumpOverflowEBFlag")]
        public string WaterBackupSumpOverflowEbFlag { get; set; }

        [JsonProperty("WaterControlDevice")]
        public string WaterControlDevice { get; set; }

        [JsonProperty("WaterDamage")]
        public string WaterDamage { get; set; }

        [JsonProperty("WaterDamageExclusion")]
        public string WaterDamageExclusion { get; set; }

        [JsonProperty("WindLoadZone")]
        public string WindLoadZone { get; set; }

        [JsonProperty("WoodBurningStove")]
        public string WoodBurningStove { get; set; }

        /// <summary>
        /// Serialized through ToJson as a JSON string, e.g. "1998" rather than the number 1998.
        /// </summary>
        [JsonProperty("YearBuilt")]
        [System.Text.Json.Serialization.JsonConverter(typeof(ParseStringConverter))]
        public string YearBuilt { get; set; }

    }

    /// <summary>
    /// Extension methods, so callers can write request.ToJson(); both overloads share
    /// Converter.Settings with Response.FromJson, which keeps outgoing and incoming rules
    /// identical.
    /// </summary>
    public static class Serialize
    {
        /// <summary>
        /// Uses the same settings object as the Request overload.
        /// </summary>
        public static string ToJson(this Credentials self) => JsonConvert.SerializeObject(self, Converter.Settings);
        /// <summary>
        /// Example: a Request with only AgentId = "A1" and YearBuilt = "1998" set yields JSON
        /// containing just the keys AgentID and YearBuilt, because every null property is skipped.
        /// </summary>
        public static string ToJson(this Request self) => JsonConvert.SerializeObject(self, Converter.Settings);
    }

    /// <summary>
    /// Holds the one settings instance shared by every serializer call in this file; being
    /// internal, it is reachable only from this assembly.
    /// </summary>
    internal class Converter
    {
        /// <summary>
        /// The reference is readonly but JsonSerializerSettings itself is mutable, so setting a
        /// property on it at run time changes every later FromJson and ToJson call.
        /// MetadataPropertyHandling.Ignore reads $type or $id as plain keys, DateParseHandling.None
        /// keeps date-shaped strings as strings, and NullValueHandling.Ignore omits nulls on write
        /// and leaves properties untouched when a JSON value is null on read.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
             
            NullValueHandling = NullValueHandling.Ignore,
        };
    };
}
