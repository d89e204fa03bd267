/*
 * Plain data classes that mirror JSON records for drivers, vehicles, garage coverages, physical
 * damage coverages and agency fees, each with a static FromJson that hands the whole text to
 * Json.NET and returns the typed result. Most FromJson methods expect a JSON array and return a
 * List; the garage coverages one expects a single object. Keys bind through the JsonProperty
 * strings, not the C# names, so a property can be renamed freely but the attribute text must match
 * the payload. The driver list reads with its own local settings, the rest with the shared
 * Converter.Settings.
 */
namespace CyviRix.QQ.Import
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    public class PageLink
    {
        [JsonProperty("Rel")]
        public string Rel { get; set; }

        [JsonProperty("Href")]
        public string Href { get; set; }
    }

    //Begin PersonalAutoDriversListItemDTO
    public partial class PersonalAutoDriversListItemDTO
    {
        /// <summary>
        /// Non-nullable int: a missing key leaves 0, while an explicit JSON null makes Json.NET
        /// throw, which fails the whole list.
        /// </summary>
        [JsonProperty("PolicyDetailsID")]
        public int PolicyDetailsID { get; set; }

        [JsonProperty("DriverID")]
        public int DriverID { get; set; }

        [JsonProperty("DriverName")]
        public string DriverName { get; set; }

        [JsonProperty("Relation")]
        public string Relation { get; set; }

        /// <summary>
        /// Because ConverterPADLI turns off date parsing, the DOB text is kept exactly as sent, so
        /// "1980-01-02T00:00:00" stays as that string rather than being turned into a DateTime and
        /// reformatted.
        /// </summary>
        [JsonProperty("DOB")]
        public string DOB { get; set; }

        [JsonProperty("Gender")]
        public string Gender { get; set; }

        /// <summary>
        /// A string, not a bool, so the value stays as text and must be interpreted by whoever
        /// reads it.
        /// </summary>
        [JsonProperty("IsNamedInsured")]
        public string IsNamedInsured { get; set; }

        [JsonProperty("DOBString")]
        public string DOBString { get; set; }
    }

    public partial class PersonalAutoDriversListItemDTO
    {
        /// <summary>
        /// Expects a JSON array of driver records; a top-level object instead of an array makes
        /// Json.NET throw, and the literal null yields null rather than an empty list.
        /// </summary>
        public static List<PersonalAutoDriversListItemDTO> FromJson(string json) => JsonConvert.DeserializeObject<List<PersonalAutoDriversListItemDTO>>(json, CyviRix.QQ.Import.ConverterPADLI.Settings);
    }

    /// <summary>
    /// Settings for the driver list parser above, kept apart from the shared Converter.Settings.
    /// </summary>
    internal static class ConverterPADLI
    {
        /// <summary>
        /// MetadataPropertyHandling.Ignore stops $id, $ref and $type keys from being interpreted;
        /// DateParseHandling.None stops the reader turning date-like strings into DateTime; the
        /// IsoDateTimeConverter with AssumeUniversal acts on DateTime-typed members and treats
        /// times without a zone as UTC.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
        {
            new IsoDateTimeConverter { DateTimeStyles = System.Globalization.DateTimeStyles.AssumeUniversal }
        },
        };
    }
    //End PersonalAutoDriversListItemDTO


    public partial class PersonalAutoVehicleDTO
    {
        [JsonProperty("PolicyDetailsID")]
        public int PolicyDetailsID { get; set; }

        [JsonProperty("VehicleID")]
        public int VehicleID { get; set; }

        [JsonProperty("Year")]
        public int Year { get; set; }

        [JsonProperty("Make")]
        public string Make { get; set; }

        [JsonProperty("Model")]
        public string Model { get; set; }

        [JsonProperty("VIN")]
        public string VIN { get; set; }
    }

    public partial class PolicyDetailsGaragesCoveragesDTO
    {
        [JsonProperty("ID")]
        public int ID { get; set; }

        [JsonProperty("PolicyDetailsID")]
        public int PolicyDetailsID { get; set; }

        [JsonProperty("PolicyLineID")]
        public int PolicyLineID { get; set; }

        /// <summary>
        /// The JSON must supply an array of strings here, or null, which leaves the list null.
        /// </summary>
        [JsonProperty("LiabilitySymbols")]
        public List<string> LiabilitySymbols { get; set; }

        [JsonProperty("LiabilityOption")]
        public string LiabilityOption { get; set; }

        /// <summary>
        /// The JSON key and the property name differ; the attribute string is what has to match the
        /// payload.
        /// </summary>
        [JsonProperty("AutoOnlyEaAccident")]
        public string AutoOnlyEaAccLimit { get; set; }

        [JsonProperty("OtherThanAutoEaAccLimit")]
        public string OtherThanAutoEaAccLimit { get; set; }

        [JsonProperty("AggregateLimit")]
        public string AggregateLimit { get; set; }

        [JsonProperty("PipSymbol")]
        public string PipSymbol { get; set; }

        [JsonProperty("PipLimit")]
        public string PipLimit { get; set; }

        [JsonProperty("PipDeductible")]
        public string PipDeductible { get; set; }

        [JsonProperty("ExtendedPipSymbol")]
        public string ExtendedPipSymbol { get; set; }

        [JsonProperty("ExtendedPipLimit")]
        public string ExtendedPipLimit { get; set; }

        [JsonProperty("ExtendedPipDeductible")]
        public string ExtendedPipDeductible { get; set; }

        [JsonProperty("MedicalPaymentsSymbol")]
        public string MedicalPaymentsSymbol { get; set; }

        [JsonProperty("MedicalPaymentsLimit")]
        public string MedicalPaymentsLimit { get; set; }

        [JsonProperty("UninsuredMotoristSymbol")]
        public string UninsuredMotoristSymbol { get; set; }

        [JsonProperty("UninsuredMotoristOption")]
        public string UninsuredMotoristOption { get; set; }

        [JsonProperty("UmEaPersonLimit")]
        public string UmEaPersonLimit { get; set; }

        [JsonProperty("UmEaAccidentLimit")]
        public string UmEaAccidentLimit { get; set; }

        /// <summary>
        /// The JSON key is singular while the property name is plural; binding follows the
        /// attribute.
        /// </summary>
        [JsonProperty("UnderinsuredMotoristSymbol")]
        public string UnderinsuredMotoristsSymbol { get; set; }

        [JsonProperty("UimEaPersonLimit")]
        public string UimEaPersonLimit { get; set; }

        [JsonProperty("UimEaAccidentLimit")]
        public string UimEaAccidentLimit { get; set; }

        [JsonProperty("CompSymbol")]
        public string CompSymbol { get; set; }

        [JsonProperty("SpecifiedCauseOfLossSymbol")]
        public string SpecifiedCauseOfLossSymbol { get; set; }

        [JsonProperty("CollisionSymbol")]
        public string CollisionSymbol { get; set; }

        [JsonProperty("OnHookMaxPerUnitLimit")]
        public string OnHookMaxPerUnitLimit { get; set; }

        [JsonProperty("OnHookAveragePerUnitLimit")]
        public string OnHookAveragePerUnitLimit { get; set; }

        [JsonProperty("OnHookAggregateLimit")]
        public string OnHookAggregateLimit { get; set; }

        [JsonProperty("DirectBasisOption")]
        public string DirectBasisOption { get; set; }

        [JsonProperty("LegalLiabilityOption")]
        public string LegalLiabilityOption { get; set; }

        [JsonProperty("GarageKeeperCompSymbol")]
        public string GarageKeeperCompSymbol { get; set; }

        [JsonProperty("GarageKeepersSpecCauseOfLossSymbol")]
        public string GarageKeepersSpecCauseOfLossSymbol { get; set; }

        [JsonProperty("GarageKeepersCollisionSymbol")]
        public string GarageKeepersCollisionSymbol { get; set; }

        [JsonProperty("TemporaryLocationLimit")]
        public string TemporaryLocationLimit { get; set; }

        [JsonProperty("TransitLimit")]
        public string TransitLimit { get; set; }

        [JsonProperty("LocationName")]
        public string LocationName { get; set; }

        [JsonProperty("LocationAddress")]
        public string LocationAddress { get; set; }

        [JsonProperty("LocationID")]
        public int LocationID { get; set; }
    }

    public partial class PolicyDetailsAutoPhysicalDamageCoverageDTO
    {
        [JsonProperty("PolicyDetailsLiabilityCoverageID")]
        public int PolicyDetailsLiabilityCoverageID { get; set; }

        [JsonProperty("PolicyDetailsID")]
        public int PolicyDetailsID { get; set; }

        [JsonProperty("CoverageID")]
        public int CoverageID { get; set; }

        [JsonProperty("LOBID")]
        public string LOBID { get; set; }

        [JsonProperty("CovLimDed")]
        public string CovLimDed { get; set; }

        /// <summary>
        /// Filled from the nested JSON object in the same deserialization call, so no separate
        /// parse step is needed.
        /// </summary>
        [JsonProperty("Coverage")]
        public CoverageDTO Coverage { get; set; }

        public static List<PolicyDetailsAutoPhysicalDamageCoverageDTO> FromJson(string json) => JsonConvert.DeserializeObject<List<PolicyDetailsAutoPhysicalDamageCoverageDTO>>(json, CyviRix.QQ.Import.Converter.Settings);
    }
    public partial class PersonalAutoVehicleDTO
    {
        public static List<PersonalAutoVehicleDTO> FromJson(string json) => JsonConvert.DeserializeObject<List<PersonalAutoVehicleDTO>>(json, CyviRix.QQ.Import.Converter.Settings);
    }

    public partial class PolicyDetailsGaragesCoveragesDTO
    {
        /// <summary>
        /// Unlike its siblings, expects one JSON object, not an array; passing an array throws.
        /// </summary>
        public static PolicyDetailsGaragesCoveragesDTO FromJson(string json) => JsonConvert.DeserializeObject<PolicyDetailsGaragesCoveragesDTO>(json, CyviRix.QQ.Import.Converter.Settings);
    }

    public partial class PolicyAgencyFeesDataDTO
    {
        [JsonProperty("AgencyFeeName")]
        public string AgencyFeeName { get; set; }

        /// <summary>
        /// decimal holds amounts such as 12.50 exactly, with no binary floating-point rounding; a
        /// JSON null here throws.
        /// </summary>
        [JsonProperty("Amount")]
        public decimal Amount { get; set; }

        /// <summary>
        /// A string flag, unlike the bool AmountIsPercent on
        /// PolicyDetailsHomeCoverageDeductibleDTO, so the two cannot be copied across without
        /// converting.
        /// </summary>
        [JsonProperty("AmountIsPercent")]
        public string AmountIsPercent { get; set; }

        [JsonProperty("CalculatedAmount")]
        public decimal CalculatedAmount { get; set; }
    }
    public partial class PolicyAgencyFeesDataDTO
    {
        public static List<PolicyAgencyFeesDataDTO> FromJson(string json) => JsonConvert.DeserializeObject<List<PolicyAgencyFeesDataDTO>>(json, CyviRix.QQ.Import.Converter.Settings);
    }
}
