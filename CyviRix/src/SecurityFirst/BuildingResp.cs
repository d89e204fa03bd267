/*
 * Holds one building record as read from a JSON response, each property tied to a fixed key by
 * JsonProperty so C# renames leave the wire format alone. Most values, even numeric-looking ones
 * such as distances, premiums and factors, are strings. The Cov*Limit fields, YearBuilt, SqFt and
 * TotalInsuredValue are long, and a few indicators are bool. A missing key leaves a string or
 * array null but a long 0 and a bool false, and the class has no logic of its own beyond what the
 * serializer fills in.
 */
using Newtonsoft.Json;

namespace CyviRix.SecurityFirst
{
    /// <summary>
    /// Instances are plain data holders; every property has a public setter, so the object can be
    /// changed freely after it is read.
    /// </summary>
    public class BuildingResp
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Bound to int, unlike the other whole-number fields which are long, so a value beyond
        /// 2,147,483,647 raises a reader error instead of being stored.
        /// </summary>
        [JsonProperty("bldgNumber")]
        public int BldgNumber { get; set; }

        /// <summary>
        /// Status is free text; no set of allowed values is enforced on read.
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// Null when the key is absent and zero-length for an empty JSON array, so callers need to
        /// handle both before iterating.
        /// </summary>
        [JsonProperty("addresses")]
        public Addresses[] Addresses { get; set; }

        [JsonProperty("floodZone")]
        public string FloodZone { get; set; }

        /// <summary>
        /// Distance and mileage are strings; a JSON number here is kept as its text, so 2.50
        /// arrives as "2.50" and any arithmetic needs an explicit parse.
        /// </summary>
        [JsonProperty("distanceToCoast")]
        public string DistanceToCoast { get; set; }

        [JsonProperty("milesToFireDepartment")]
        public string MilesToFireDepartment { get; set; }

        /// <summary>
        /// Keys such as iSOLocationProtectionClass are matched exactly first and then
        /// case-insensitively when reading, while writing emits the attribute text as given.
        /// </summary>
        [JsonProperty("iSOLocationProtectionClass")]
        public string ISoLocationProtectionClass { get; set; }

        [JsonProperty("protectionClass")]
        public string ProtectionClass { get; set; }

        [JsonProperty("iSOFireStationDistanceBand")]
        public string ISoFireStationDistanceBand { get; set; }

        /// <summary>
        /// BuildingCodeClassification and BuildingCodeGrade are kept as separate strings and are
        /// not validated together.
        /// </summary>
        [JsonProperty("buildingCodeClassification")]
        public string BuildingCodeClassification { get; set; }

        [JsonProperty("buildingCodeGrade")]
        public string BuildingCodeGrade { get; set; }

        /// <summary>
        /// A missing key gives false, so absence and an explicit false read the same;
        /// HazardHubRequestInd and RiskInWindpoolInd behave alike.
        /// </summary>
        [JsonProperty("iSOLocationDataReportInd")]
        public bool ISoLocationDataReportInd { get; set; }

        [JsonProperty("constructionCd")]
        public string ConstructionCd { get; set; }

        [JsonProperty("roofCd")]
        public string RoofCd { get; set; }

        /// <summary>
        /// Long, so a missing year reads as 0, whereas YearRoofBuilt further down is a string and
        /// reads as null in the same case.
        /// </summary>
        [JsonProperty("yearBuilt")]
        public long YearBuilt { get; set; }

        /// <summary>
        /// SqFt is long but HazardHubSqFt is a string, so comparing the two needs a parse first.
        /// </summary>
        [JsonProperty("sqFt")]
        public long SqFt { get; set; }

        [JsonProperty("burglarAlarmCd")]
        public string BurglarAlarmCd { get; set; }

        [JsonProperty("fireAlarmCd")]
        public string FireAlarmCd { get; set; }

        /// <summary>
        /// Each Cov*Limit and Cov*LimitIncrease is a whole number; a missing key yields 0,
        /// indistinguishable from a stated zero.
        /// </summary>
        [JsonProperty("covALimit")]
        public long CovALimit { get; set; }

        [JsonProperty("covBLimit")]
        public long CovBLimit { get; set; }

        [JsonProperty("covBLimitIncrease")]
        public long CovBLimitIncrease { get; set; }

        [JsonProperty("covCLimit")]
        public long CovCLimit { get; set; }

        [JsonProperty("covCLimitIncrease")]
        public long CovCLimitIncrease { get; set; }

        [JsonProperty("covDLimit")]
        public long CovDLimit { get; set; }

        [JsonProperty("covDLimitIncrease")]
        public long CovDLimitIncrease { get; set; }

        [JsonProperty("covELimit")]
        public long CovELimit { get; set; }

        [JsonProperty("covFLimit")]
        public long CovFLimit { get; set; }

        /// <summary>
        /// AllPerilDed, HurricaneDed and WaterDed are text, so their format is whatever the
        /// response sends and is not checked on read.
        /// </summary>
        [JsonProperty("allPerilDed")]
        public string AllPerilDed { get; set; }

        /// <summary>
        /// Base premium values are strings rather than numbers; a numeric JSON token is stored as
        /// its text.
        /// </summary>
        [JsonProperty("aOPBasePremiumValue")]
        public string AOpBasePremiumValue { get; set; }

        [JsonProperty("wTRBasePremiumValue")]
        public string WTrBasePremiumValue { get; set; }

        [JsonProperty("hURBasePremiumValue")]
        public string HUrBasePremiumValue { get; set; }

        [JsonProperty("riskInWindpoolInd")]
        public bool RiskInWindpoolInd { get; set; }

        [JsonProperty("structureType")]
        public string StructureType { get; set; }

        [JsonProperty("homeStyle")]
        public string HomeStyle { get; set; }

        [JsonProperty("hurricaneAttachedAluminum")]
        public string HurricaneAttachedAluminum { get; set; }

        [JsonProperty("marketValue")]
        public string MarketValue { get; set; }

        [JsonProperty("usageType")]
        public string UsageType { get; set; }

        [JsonProperty("feetToHydrantOrWaterSource")]
        public string FeetToHydrantOrWaterSource { get; set; }

        [JsonProperty("sprinklerSystem")]
        public string SprinklerSystem { get; set; }

        [JsonProperty("waterMonitoringSystem")]
        public string WaterMonitoringSystem { get; set; }

        /// <summary>
        /// AdditionsAlterationsIncrease is long like the limit increases, so a missing key reads 0.
        /// </summary>
        [JsonProperty("additionsAlterationsIncrease")]
        public long AdditionsAlterationsIncrease { get; set; }

        [JsonProperty("hurricaneDed")]
        public string HurricaneDed { get; set; }

        /// <summary>
        /// Typed long, while MarketValue and PriorYearValue are strings, so mixing them in
        /// arithmetic needs explicit conversion.
        /// </summary>
        [JsonProperty("totalInsuredValue")]
        public long TotalInsuredValue { get; set; }

        [JsonProperty("personalPropertyReplacementCost")]
        public string PersonalPropertyReplacementCost { get; set; }

        [JsonProperty("hazardHubRequestInd")]
        public bool HazardHubRequestInd { get; set; }

        [JsonProperty("waterDed")]
        public string WaterDed { get; set; }

        /// <summary>
        /// From here to LimitedSecCov the options are strings, so each holds whatever text the
        /// response carries and is null when absent.
        /// </summary>
        [JsonProperty("roofLossSettlement")]
        public string RoofLossSettlement { get; set; }

        [JsonProperty("personalInjuryCov")]
        public string PersonalInjuryCov { get; set; }

        [JsonProperty("ordinanceLawCov")]
        public string OrdinanceLawCov { get; set; }

        [JsonProperty("limitedFMWDBCov")]
        public string LimitedFmwdbCov { get; set; }

        [JsonProperty("waterDamageCov")]
        public string WaterDamageCov { get; set; }

        [JsonProperty("optionalSinkholeLoss")]
        public string OptionalSinkholeLoss { get; set; }

        [JsonProperty("theftFraudExpenseCov")]
        public string TheftFraudExpenseCov { get; set; }

        [JsonProperty("equipServiceEnhancement")]
        public string EquipServiceEnhancement { get; set; }

        [JsonProperty("limitedSECCov")]
        public string LimitedSecCov { get; set; }

        [JsonProperty("yearRoofBuilt")]
        public string YearRoofBuilt { get; set; }

        /// <summary>
        /// NumberOfStories and NumFamilies are strings despite holding counts, so a JSON 2 arrives
        /// as "2".
        /// </summary>
        [JsonProperty("numberOfStories")]
        public string NumberOfStories { get; set; }

        /// <summary>
        /// CovBLimitPct and CovCLimitPct are strings, separate from the long CovBLimit and
        /// CovCLimit; nothing in this class keeps each pair consistent.
        /// </summary>
        [JsonProperty("covBLimitPct")]
        public string CovBLimitPct { get; set; }

        [JsonProperty("covCLimitPct")]
        public string CovCLimitPct { get; set; }

        [JsonProperty("occupancyType")]
        public string OccupancyType { get; set; }

        [JsonProperty("region")]
        public string Region { get; set; }

        [JsonProperty("roofCoverAgeClass")]
        public string RoofCoverAgeClass { get; set; }

        [JsonProperty("terrain")]
        public string Terrain { get; set; }

        [JsonProperty("roofSlope")]
        public string RoofSlope { get; set; }

        [JsonProperty("roofShape")]
        public string RoofShape { get; set; }

        [JsonProperty("roofDeck")]
        public string RoofDeck { get; set; }

        [JsonProperty("roofWallAttachment")]
        public string RoofWallAttachment { get; set; }

        [JsonProperty("openingProtection")]
        public string OpeningProtection { get; set; }

        [JsonProperty("secondaryWaterResistance")]
        public string SecondaryWaterResistance { get; set; }

        [JsonProperty("censusBlockGroup")]
        public string CensusBlockGroup { get; set; }

        /// <summary>
        /// Coordinates are strings; parse them with the invariant culture, since under a culture
        /// that uses a comma as decimal separator double.Parse reads "27.5" as 275.
        /// </summary>
        [JsonProperty("latitude")]
        public string Latitude { get; set; }

        [JsonProperty("longitude")]
        public string Longitude { get; set; }

        /// <summary>
        /// The territory fields from AOpTerritory to NHrAndHurTerritory are independent strings;
        /// none is derived from another in this class.
        /// </summary>
        [JsonProperty("aOPTerritory")]
        public string AOpTerritory { get; set; }

        [JsonProperty("waterTerritory")]
        public string WaterTerritory { get; set; }

        [JsonProperty("hurricaneTerritory")]
        public string HurricaneTerritory { get; set; }

        [JsonProperty("sinkholeTerritory")]
        public string SinkholeTerritory { get; set; }

        [JsonProperty("nHRAndHURTerritory")]
        public string NHrAndHurTerritory { get; set; }

        /// <summary>
        /// CBgCountyCd and CBgCounty are both strings, held side by side with nothing here tying
        /// one to the other.
        /// </summary>
        [JsonProperty("cBGCountyCd")]
        public string CBgCountyCd { get; set; }

        [JsonProperty("cBGCounty")]
        public string CBgCounty { get; set; }

        [JsonProperty("dTCGrouping")]
        public string DTcGrouping { get; set; }

        [JsonProperty("finalWLMFactor")]
        public string FinalWlmFactor { get; set; }

        /// <summary>
        /// CovLLimit and CovMLimit follow the same long rule as the other Cov*Limit fields, reading
        /// 0 when absent.
        /// </summary>
        [JsonProperty("covLLimit")]
        public long CovLLimit { get; set; }

        [JsonProperty("covMLimit")]
        public long CovMLimit { get; set; }

        [JsonProperty("numFamilies")]
        public string NumFamilies { get; set; }

        [JsonProperty("priorYearValue")]
        public string PriorYearValue { get; set; }

        /// <summary>
        /// Typed bool, while option fields such as OptionalSinkholeLoss and TheftFraudExpenseCov
        /// are strings, so each needs its own kind of check.
        /// </summary>
        [JsonProperty("vandalismMaliciousMischief")]
        public bool VandalismMaliciousMischief { get; set; }

        /// <summary>
        /// MarketValueHh sits beside MarketValue as a separate string, so the two can differ and
        /// neither is preferred over the other here.
        /// </summary>
        [JsonProperty("marketValueHH")]
        public string MarketValueHh { get; set; }

        [JsonProperty("windSpeedRegion")]
        public string WindSpeedRegion { get; set; }

        [JsonProperty("hazardHubSqFt")]
        public string HazardHubSqFt { get; set; }

        [JsonProperty("hazardHubConstructionType")]
        public string HazardHubConstructionType { get; set; }

        [JsonProperty("cBRSZone")]
        public string CBrsZone { get; set; }

        [JsonProperty("parcelAcreage")]
        public string ParcelAcreage { get; set; }

        /// <summary>
        /// Kept as a string, so a JSON string such as "0123" keeps its leading zero, which a
        /// numeric type would drop.
        /// </summary>
        [JsonProperty("assessorsParcelNumber")]
        public string AssessorsParcelNumber { get; set; }

        [JsonProperty("respondingFireDept")]
        public string RespondingFireDept { get; set; }

        /// <summary>
        /// Despite the Is prefix this is a string, so tests against it compare text rather than a
        /// bool.
        /// </summary>
        [JsonProperty("isWindbornDebris")]
        public string IsWindbornDebris { get; set; }

        [JsonProperty("wBDRPre2012")]
        public string WBdrPre2012 { get; set; }

        [JsonProperty("wBDRPost2012")]
        public string WBdrPost2012 { get; set; }

        [JsonProperty("showConsentToRate")]
        public string ShowConsentToRate { get; set; }

        /// <summary>
        /// The FromIsoLocation variants are separate strings from MilesToFireDepartment and
        /// DistanceToCoast, so both versions can be present and differ.
        /// </summary>
        [JsonProperty("milesToFireDepartmentFromISOLocation")]
        public string MilesToFireDepartmentFromIsoLocation { get; set; }

        [JsonProperty("distanceToCoastFromISOLocation")]
        public string DistanceToCoastFromIsoLocation { get; set; }

        [JsonProperty("gateGuarded")]
        public string GateGuarded { get; set; }

        /// <summary>
        /// From here on, the pre and post fields come in groups of four keys sharing a prefix and
        /// ending in Factor, Delta, Premium and Percent; all are strings, so numeric work on them
        /// needs parsing.
        /// </summary>
        [JsonProperty("preRCFBCFactor")]
        public string PreRcfbcFactor { get; set; }

        [JsonProperty("preRCFBCDelta")]
        public string PreRcfbcDelta { get; set; }

        [JsonProperty("preRCFBCPremium")]
        public string PreRcfbcPremium { get; set; }

        [JsonProperty("preRCFBCPercent")]
        public string PreRcfbcPercent { get; set; }

        /// <summary>
        /// Keys are matched as written: this Factor key is preRCRCFactor, while the Delta, Premium
        /// and Percent keys below use the prefix preRCRCF.
        /// </summary>
        [JsonProperty("preRCRCFactor")]
        public string PreRcrcFactor { get; set; }

        [JsonProperty("preRCRCFDelta")]
        public string PreRcrcfDelta { get; set; }

        [JsonProperty("preRCRCFPremium")]
        public string PreRcrcfPremium { get; set; }

        [JsonProperty("preRCRCFPercent")]
        public string PreRcrcfPercent { get; set; }

        [JsonProperty("preRABFactor")]
        public string PreRabFactor { get; set; }

        [JsonProperty("preRABDelta")]
        public string PreRabDelta { get; set; }

        [JsonProperty("preRABPremium")]
        public string PreRabPremium { get; set; }

        [JsonProperty("preRABPercent")]
        public string PreRabPercent { get; set; }

        [JsonProperty("preRACFactor")]
        public string PreRacFactor { get; set; }

        [JsonProperty("preRACDelta")]
        public string PreRacDelta { get; set; }

        [JsonProperty("preRACPremium")]
        public string PreRacPremium { get; set; }

        [JsonProperty("preRACPercent")]
        public string PreRacPercent { get; set; }

        [JsonProperty("preRWClipsFactor")]
        public string PreRwClipsFactor { get; set; }

        [JsonProperty("preRWClipsDelta")]
        public string PreRwClipsDelta { get; set; }

        [JsonProperty("preRWClipsPremium")]
        public string PreRwClipsPremium { get; set; }

        [JsonProperty("preRWClipsPercent")]
        public string PreRwClipsPercent { get; set; }

        [JsonProperty("preRWSingleFactor")]
        public string PreRwSingleFactor { get; set; }

        [JsonProperty("preRWSingleDelta")]
        public string PreRwSingleDelta { get; set; }

        [JsonProperty("preRWSinglePremium")]
        public string PreRwSinglePremium { get; set; }

        [JsonProperty("preRWSinglePercent")]
        public string PreRwSinglePercent { get; set; }

        [JsonProperty("preRWDoubleFactor")]
        public string PreRwDoubleFactor { get; set; }

        [JsonProperty("preRWDoubleDelta")]
        public string PreRwDoubleDelta { get; set; }

        [JsonProperty("preRWDoublePremium")]
        public string PreRwDoublePremium { get; set; }

        [JsonProperty("preRWDoublePercent")]
        public string PreRwDoublePercent { get; set; }

        [JsonProperty("preHipFactor")]
        public string PreHipFactor { get; set; }

        [JsonProperty("preHipDelta")]
        public string PreHipDelta { get; set; }

        [JsonProperty("preHipPremium")]
        public string PreHipPremium { get; set; }

        [JsonProperty("preHipPercent")]
        public string PreHipPercent { get; set; }

        [JsonProperty("preSWRFactor")]
        public string PreSwrFactor { get; set; }

        [JsonProperty("preSWRDelta")]
        public string PreSwrDelta { get; set; }

        [JsonProperty("preSWRPremium")]
        public string PreSwrPremium { get; set; }

        [JsonProperty("preSWRPercent")]
        public string PreSwrPercent { get; set; }

        [JsonProperty("preOPBasicFactor")]
        public string PreOpBasicFactor { get; set; }

        [JsonProperty("preOPBasicDelta")]
        public string PreOpBasicDelta { get; set; }

        [JsonProperty("preOPBasicPremium")]
        public string PreOpBasicPremium { get; set; }

        [JsonProperty("preOPBasicPercent")]
        public string PreOpBasicPercent { get; set; }

        [JsonProperty("preOPHURFactor")]
        public string PreOphurFactor { get; set; }

        [JsonProperty("preOPHURDelta")]
        public string PreOphurDelta { get; set; }

        [JsonProperty("preOPHURPremium")]
        public string PreOphurPremium { get; set; }

        [JsonProperty("preOPHURPercent")]
        public string PreOphurPercent { get; set; }

        /// <summary>
        /// The Max group closes the pre fields; like the rest it holds text, so an empty string and
        /// an absent key stay distinct, as "" versus null.
        /// </summary>
        [JsonProperty("preMaxFactor")]
        public string PreMaxFactor { get; set; }

        [JsonProperty("preMaxDelta")]
        public string PreMaxDelta { get; set; }

        [JsonProperty("preMaxPremium")]
        public string PreMaxPremium { get; set; }

        [JsonProperty("preMaxPercent")]
        public string PreMaxPercent { get; set; }

        /// <summary>
        /// The post groups cover only OPBasic, OPHUR, Hip and Max, a subset of the pre groups
        /// above, so not every pre group has a post counterpart.
        /// </summary>
        [JsonProperty("postOPBasicFactor")]
        public string PostOpBasicFactor { get; set; }

        [JsonProperty("postOPBasicDelta")]
        public string PostOpBasicDelta { get; set; }

        [JsonProperty("postOPBasicPremium")]
        public string PostOpBasicPremium { get; set; }

        [JsonProperty("postOPBasicPercent")]
        public string PostOpBasicPercent { get; set; }

        [JsonProperty("postOPHURFactor")]
        public string PostOphurFactor { get; set; }

        [JsonProperty("postOPHURDelta")]
        public string PostOphurDelta { get; set; }

        [JsonProperty("postOPHURPremium")]
        public string PostOphurPremium { get; set; }

        [JsonProperty("postOPHURPercent")]
        public string PostOphurPercent { get; set; }

        [JsonProperty("postHipFactor")]
        public string PostHipFactor { get; set; }

        [JsonProperty("postHipDelta")]
        public string PostHipDelta { get; set; }

        [JsonProperty("postHipPremium")]
        public string PostHipPremium { get; set; }

        [JsonProperty("postHipPercent")]
        public string PostHipPercent { get; set; }

        [JsonProperty("postMaxFactor")]
        public string PostMaxFactor { get; set; }

        [JsonProperty("postMaxDelta")]
        public string PostMaxDelta { get; set; }

        [JsonProperty("postMaxPremium")]
        public string PostMaxPremium { get; set; }

        [JsonProperty("postMaxPercent")]
        public string PostMaxPercent { get; set; }

        /// <summary>
        /// A string, unlike HazardHubRequestInd, RiskInWindpoolInd and ISoLocationDataReportInd,
        /// which are bool, so its value is read as text.
        /// </summary>
        [JsonProperty("mSBRCTDataReportRequestInd")]
        public string MSbrctDataReportRequestInd { get; set; }
    }
}
