/*
 * Defines Newtonsoft.Json data shapes for an address lookup and a property-insurance policy
 * payload. An AddressRequest goes out, and an AddressResponse comes back holding Addresses
 * entries. The policy side nests BasicPolicy, Building, Line, Insured, Coverage and their item,
 * limit and data records. Each JsonProperty attribute fixes the JSON member name, so the C#
 * property names and their mixed casing never reach the wire. AddressResponse.FromJson reads
 * through Converter.Settings, which keeps date-like text as strings and skips JSON nulls.
 */
using System;
using Newtonsoft.Json;

namespace CyviRix.SecurityFirst
{
    public partial class AddressRequest
    {
        /// <summary>
        /// The request carries addr2, but the returned Addresses entries have no addr2 member, so a
        /// second address line sent here is not read back from the response.
        /// </summary>
        [JsonProperty("addr1")]
        public string Addr1 { get; set; }

        [JsonProperty("addr2")]
        public string Addr2 { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("stateProvCd")]
        public string StateProvCd { get; set; }

        [JsonProperty("postalCode")]
        public string PostalCode { get; set; }
    }

    public partial class AddressResponse
    {
        /// <summary>
        /// May be null when the reply has no addresses member or holds JSON null there, since
        /// Converter.Settings skips nulls; check it before indexing.
        /// </summary>
        [JsonProperty("addresses")]
        public Addresses[] Addresses { get; set; }
    }

    public partial class Addresses
    {
        /// <summary>
        /// Latitude, longitude, score and the code fields are typed string, so JSON numbers are
        /// kept as their text (27.95 becomes "27.95"). JSON members not listed in this class are
        /// ignored.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("addrTypeCd")]
        public string AddrTypeCd { get; set; }

        [JsonProperty("addr1")]
        public string Addr1 { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("stateProvCd")]
        public string StateProvCd { get; set; }

        [JsonProperty("postalCode")]
        public string PostalCode { get; set; }

        [JsonProperty("county")]
        public string County { get; set; }

        [JsonProperty("regionCd")]
        public string RegionCd { get; set; }

        [JsonProperty("regionISOCd")]
        public string RegionIsoCd { get; set; }

        [JsonProperty("verificationHash")]
        public string VerificationHash { get; set; }

        [JsonProperty("latitude")]
        public string Latitude { get; set; }

        [JsonProperty("longitude")]
        public string Longitude { get; set; }

        [JsonProperty("score")]
        public string Score { get; set; }

        [JsonProperty("dpv")]
        public string Dpv { get; set; }

        [JsonProperty("dpvDesc")]
        public string DpvDesc { get; set; }

        [JsonProperty("dpvNotes")]
        public string DpvNotes { get; set; }

        [JsonProperty("dpvNotesDesc")]
        public string DpvNotesDesc { get; set; }

        [JsonProperty("barcodeDigits")]
        public string BarcodeDigits { get; set; }

        [JsonProperty("carrierRoute")]
        public string CarrierRoute { get; set; }

        [JsonProperty("congressCode")]
        public string CongressCode { get; set; }

        [JsonProperty("countyCode")]
        public string CountyCode { get; set; }
    }

    public partial class AddressResponse
    {
        /// <summary>
        /// Throws on malformed JSON; unknown members are ignored because the settings leave
        /// MissingMemberHandling at its default.
        /// </summary>
        public static AddressResponse FromJson(string json) => JsonConvert.DeserializeObject<AddressResponse>(json, Converter.Settings);
    }


    /// <summary>
    /// EffectiveDt and ExpirationDt are plain strings, so date text is written and read exactly as
    /// given, with no DateTime parsing or time-zone shift.
    /// </summary>
    public class BasicPolicy
    {
        [JsonProperty("businessSourceCd")]
        public string BusinessSourceCd { get; set; }

        [JsonProperty("effectiveDt")]
        public string EffectiveDt { get; set; }

        [JsonProperty("renewalTermCd")]
        public string RenewalTermCd { get; set; }

        [JsonProperty("expirationDt")]
        public string ExpirationDt { get; set; }

        [JsonProperty("providerRef")]
        public string ProviderRef { get; set; }

        [JsonProperty("subTypeCd")]
        public string SubTypeCd { get; set; }

        [JsonProperty("productVersionIdRef")]
        public string ProductVersionIdRef { get; set; }

        [JsonProperty("transactionCd")]
        public string TransactionCd { get; set; }

        [JsonProperty("carrierGroupCd")]
        public string CarrierGroupCd { get; set; }

        [JsonProperty("carrierCd")]
        public string CarrierCd { get; set; }

        [JsonProperty("controllingStateCd")]
        public string ControllingStateCd { get; set; }
    }

    /// <summary>
    /// Numeric limits and sizes are long and two flags are bool, so an unset value is written as 0
    /// or false rather than omitted. Unset string members, by contrast, are dropped when written
    /// with NullValueHandling.Ignore. For example, a Building with only CovALimit = 300000 still
    /// sends covBLimit: 0.
    /// </summary>
    public class Building
    {
        [JsonProperty("structureType")]
        public string StructureType { get; set; }

        [JsonProperty("occupancyType")]
        public string OccupancyType { get; set; }

        [JsonProperty("usageType")]
        public string UsageType { get; set; }

        [JsonProperty("constructionCd")]
        public string ConstructionCd { get; set; }

        /// <summary>
        /// YearBuilt is a JSON number while YearRoofBuilt stays text. Reading a JSON null here
        /// through Converter.Settings skips it and leaves 0, whereas Newtonsoft's default settings
        /// throw on null for a long.
        /// </summary>
        [JsonProperty("yearBuilt")]
        public long YearBuilt { get; set; }

        [JsonProperty("yearRoofBuilt")]
        public string YearRoofBuilt { get; set; }

        [JsonProperty("sqFt")]
        public long SqFt { get; set; }

        [JsonProperty("rentalTerm")]
        public string RentalTerm { get; set; }

        [JsonProperty("numberOfStories")]
        public string NumberOfStories { get; set; }

        [JsonProperty("numberOfStoriesUnit")]
        public string numberOfStoriesUnit { get; set; }

        [JsonProperty("homeStyle")]
        public string HomeStyle { get; set; }

        [JsonProperty("roofCoverAgeClass")]
        public string RoofCoverAgeClass { get; set; }

        [JsonProperty("roofSlope")]
        public string RoofSlope { get; set; }

        [JsonProperty("roofShape")]
        public string RoofShape { get; set; }

        [JsonProperty("roofDeck")]
        public string RoofDeck { get; set; }

        [JsonProperty("roofWallAttachment")]
        public string RoofWallAttachment { get; set; }

        [JsonProperty("hurricaneAttachedAluminum")]
        public string HurricaneAttachedAluminum { get; set; }

        [JsonProperty("roofCd")]
        public string RoofCd { get; set; }

        [JsonProperty("openingProtection")]
        public string OpeningProtection { get; set; }

        [JsonProperty("secondaryWaterResistance")]
        public string SecondaryWaterResistance { get; set; }

        [JsonProperty("buildingCodeGrade")]
        public string BuildingCodeGrade { get; set; }

        [JsonProperty("protectionClass")]
        public string ProtectionClass { get; set; }

        [JsonProperty("feetToHydrantOrWaterSource")]
        public string FeetToHydrantOrWaterSource { get; set; }

        [JsonProperty("distanceToCoast")]
        public string DistanceToCoast { get; set; }

        [JsonProperty("waterDamageCov")]
        public string WaterDamageCov { get; set; }

        /// <summary>
        /// The limits are whole-number longs, while the matching covBLimitPct to covDLimitPct
        /// members further down are strings, so a percentage and a limit for the same coverage
        /// travel as different JSON types.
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
        /// Lower-case property names do not affect the JSON, which uses the attribute name; code
        /// must still use the C# casing, e.g. building.covLLimit.
        /// </summary>
        [JsonProperty("covLLimit")]
        public long covLLimit { get; set; }

        [JsonProperty("covPLimit")]
        public long covPLimit { get; set; }

        [JsonProperty("covMLimit")]
        public long covMLimit { get; set; }

        [JsonProperty("allPerilDed")]
        public string AllPerilDed { get; set; }

        [JsonProperty("hurricaneDed")]
        public string hurricaneDed { get; set; }

        [JsonProperty("waterDed")]
        public string WaterDed { get; set; }

        [JsonProperty("sprinklerSystem")]
        public string sprinklerSystem { get; set; }

        [JsonProperty("waterMonitoringSystem")]
        public string waterMonitoringSystem { get; set; }

        [JsonProperty("burglarAlarmCd")]
        public string burglarAlarmCd { get; set; }

        [JsonProperty("gateGuarded")]
        public string gateGuarded { get; set; }

        [JsonProperty("fireAlarmCd")]
        public string fireAlarmCd { get; set; }

        [JsonProperty("covBLimitPct")]
        public string covBLimitPct { get; set; }

        [JsonProperty("covCLimitPct")]
        public string covCLimitPct { get; set; }

        [JsonProperty("covDLimitPct")]
        public string covDLimitPct { get; set; }

        [JsonProperty("roofLossSettlement")]
        public string roofLossSettlement { get; set; }

        /// <summary>
        /// Bool flags are written as true or false and always appear, since NullValueHandling
        /// applies only to null values.
        /// </summary>
        [JsonProperty("iSOLocationDataReportInd")]
        public bool iSOLocationDataReportInd { get; set; }

        [JsonProperty("limitedFMWDBCov")]
        public string limitedFMWDBCov { get; set; }

        [JsonProperty("limitedSECCov")]
        public string limitedSECCov { get; set; }

        [JsonProperty("ordinanceLawCov")]
        public string OrdinanceLawCov { get; set; }

        [JsonProperty("theftFraudExpenseCov")]
        public string TheftFraudExpenseCov { get; set; }

        [JsonProperty("personalPropertyReplacementCost")]
        public string PersonalPropertyReplacementCost { get; set; }

        [JsonProperty("replacementCostLossSettlementCov")]
        public string replacementCostLossSettlementCov { get; set; }

        [JsonProperty("equipServiceEnhancement")]
        public string EquipServiceEnhancement { get; set; }

        [JsonProperty("personalInjuryCov")]
        public string PersonalInjuryCov { get; set; }

        [JsonProperty("optionalSinkholeLoss")]
        public string optionalSinkholeLoss { get; set; }

        [JsonProperty("vandalismMaliciousMischief")]
        public bool vandalismMaliciousMischief { get; set; }

        [JsonProperty("limitedTheftCov")]
        public string limitedTheftCov { get; set; }

        [JsonProperty("limitedWaterDamageCov")]
        public string limitedWaterDamageCov { get; set; }

        /// <summary>
        /// Uses the same Addresses type as the lookup response, so an entry from
        /// AddressResponse.Addresses can be assigned here directly.
        /// </summary>
        [JsonProperty("addresses")]
        public Addresses[] Addresses { get; set; }
    }

    /// <summary>
    /// Internal, so only code in this assembly can use these settings.
    /// </summary>
    internal static class Converter
    {
        /// <summary>
        /// MetadataPropertyHandling.Ignore stops $id, $ref and $type from being read as reference
        /// or type metadata. DateParseHandling.None keeps ISO-looking strings as strings, so date
        /// fields are not reformatted. NullValueHandling.Ignore skips JSON nulls when reading and
        /// omits null members when writing. The IsoDateTimeConverter affects only DateTime-typed
        /// members, reading a value with no offset as UTC.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { MetadataPropertyHandling = MetadataPropertyHandling.Ignore, DateParseHandling = DateParseHandling.None, NullValueHandling = NullValueHandling.Ignore, Converters = { new Newtonsoft.Json.Converters.IsoDateTimeConverter { DateTimeStyles = System.Globalization.DateTimeStyles.AssumeUniversal } }};
    }

    /// <summary>
    /// A limit can sit at either level: the coverage has its own Limits, and each nested
    /// CoverageItem carries its own limits plus coverageData code/value pairs.
    /// </summary>
    public class Coverage
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("coverageCd")]
        public string CoverageCd { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("coverageItems")]
        public CoverageItem[] CoverageItems { get; set; }

        [JsonProperty("limits")]
        public CoverageLimit[] Limits { get; set; }
    }

    /// <summary>
    /// DogBiteAttackHistory and DogBreed are flat strings on the item rather than CoverageData
    /// entries.
    /// </summary>
    public class CoverageItem
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("coverageItemCd")]
        public string CoverageItemCd { get; set; }

        [JsonProperty("itemDesc")]
        public string ItemDesc { get; set; }

        [JsonProperty("limits")]
        public CoverageItemLimit[] Limits { get; set; }

        [JsonProperty("coverageData")]
        public CoverageDatum[] CoverageData { get; set; }

        [JsonProperty("dogBiteAttackHistory")]
        public string DogBiteAttackHistory { get; set; }

        [JsonProperty("dogBreed")]
        public string DogBreed { get; set; }
    }

    /// <summary>
    /// Value is a string whatever its JSON type, so a numeric value arrives as its text.
    /// </summary>
    public class CoverageDatum
    {
        [JsonProperty("coverageDataCd")]
        public string CoverageDataCd { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }
    }

    public class CoverageItemLimit
    {
        [JsonProperty("limitCd")]
        public string LimitCd { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// Same shape as CoverageItemLimit plus Id; coverage-level Limits use this type, and item-level
    /// limits use the other.
    /// </summary>
    public class CoverageLimit
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("limitCd")]
        public string LimitCd { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// With Converter.Settings, a null EmailTypeCd is left out of the written JSON.
    /// </summary>
    public class EmailInfo
    {
        [JsonProperty("emailAddr")]
        public string EmailAddr { get; set; }

        [JsonProperty("emailTypeCd")]
        public string EmailTypeCd { get; set; }
    }

    /// <summary>
    /// PartyInfo is an array, so one insured can carry several party entries.
    /// </summary>
    public class Insured
    {
        [JsonProperty("entityTypeCd")]
        public string EntityTypeCd { get; set; }

        [JsonProperty("preferredDeliveryMethod")]
        public string PreferredDeliveryMethod { get; set; }

        [JsonProperty("partyInfo")]
        public PartyInfo[] PartyInfo { get; set; }
    }

    /// <summary>
    /// Risks is an array of the plural-named Risks type, so each element is itself a Risks object.
    /// </summary>
    public class Line
    {
        [JsonProperty("lineCd")]
        public string LineCd { get; set; }

        [JsonProperty("risks")]
        public Risks[] Risks { get; set; }
    }

    /// <summary>
    /// Holds both person members (GivenName, Surname) and CommercialName, with NameTypeCd as a
    /// separate string; nothing here enforces which set is filled.
    /// </summary>
    public class NameInfo
    {
        [JsonProperty("givenName")]
        public string GivenName { get; set; }

        [JsonProperty("surname")]
        public string Surname { get; set; }

        [JsonProperty("commercialName")]
        public string CommercialName { get; set; }

        [JsonProperty("nameTypeCd")]
        public string NameTypeCd { get; set; }
    }
}
