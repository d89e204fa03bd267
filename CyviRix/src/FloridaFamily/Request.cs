using System.Collections.Generic;
using Newtonsoft.Json;

namespace CyviRix.FloridaFamily
{
    /// <summary>
    /// Quote request: the credentials and agency code, then the quote data.
    /// </summary>
    public class Request
    {
        /// <summary>
        /// Each wire name is given explicitly, so renaming a C# property does not change the JSON
        /// the service receives.
        /// </summary>
        [JsonProperty("Username")]
        public string Username { get; set; }

        [JsonProperty("Password")]
        public string Password { get; set; }

        [JsonProperty("SecretKey")]
        public string SecretKey { get; set; }

        [JsonProperty("AgencyCode")]
        public string AgencyCode { get; set; }

        /// <summary>
        /// Under default serializer settings a null Data is still written, as "Data": null.
        /// </summary>
        [JsonProperty("Data")]
        public Data Data { get; set; }
    }

    /// <summary>
    /// Every field, including dates, years and counts, is a string, so the caller picks the text
    /// format and nothing here checks it.
    /// </summary>
    public class Data
    {
        [JsonProperty("PolicyTypeCd")]
        public string PolicyTypeCd { get; set; }

        [JsonProperty("EffectiveDt")]
        public string EffectiveDt { get; set; }

        [JsonProperty("InsuredName")]
        public InsuredName InsuredName { get; set; }

        [JsonProperty("Property")]
        public Property Property { get; set; }

        /// <summary>
        /// One entry per coverage, each a code and a limit; the list is sent in the order it is
        /// built.
        /// </summary>
        [JsonProperty("Coverage")]
        public List<Coverage> Coverage { get; set; }

        /// <summary>
        /// The JSON name is singular while the type is Credits: one object holding the credit list
        /// and the wind mitigation data, not a list.
        /// </summary>
        [JsonProperty("Credit")]
        public Credits Credit { get; set; }
    }

    public class InsuredName
    {
        [JsonProperty("Type")]
        public string Type { get; set; }

        [JsonProperty("Prefix")]
        public string Prefix { get; set; }

        [JsonProperty("First")]
        public string First { get; set; }

        [JsonProperty("Middle")]
        public string Middle { get; set; }

        [JsonProperty("Last")]
        public string Last { get; set; }

        [JsonProperty("Suffix")]
        public string Suffix { get; set; }

        [JsonProperty("CommercialName")]
        public string CommercialName { get; set; }
    }

    public class Property
    {
        [JsonProperty("LocationAddress")]
        public LocationAddress LocationAddress { get; set; }

        [JsonProperty("Construction")]
        public Construction Construction { get; set; }

        [JsonProperty("LocationUnderwriting")]
        public LocationUnderwriting LocationUnderwriting { get; set; }

        [JsonProperty("ProtectionBurglar")]
        public string ProtectionBurglar { get; set; }

        [JsonProperty("ProtectionDeviceFire")]
        public string ProtectionDeviceFire { get; set; }

        [JsonProperty("ProtectionSprinkler")]
        public string ProtectionSprinkler { get; set; }
    }

    public class LocationAddress
    {
        [JsonProperty("Street")]
        public string Street { get; set; }

        [JsonProperty("City")]
        public string City { get; set; }

        [JsonProperty("State")]
        public string State { get; set; }

        [JsonProperty("Zip")]
        public string Zip { get; set; }
    }

    public class Construction
    {
        [JsonProperty("YearBuilt")]
        public string YearBuilt { get; set; }

        [JsonProperty("StructureType")]
        public string StructureType { get; set; }

        [JsonProperty("NumStories")]
        public string NumStories { get; set; }

        [JsonProperty("RoofMaterial")]
        public string RoofMaterial { get; set; }

        [JsonProperty("ConstructionType")]
        public string ConstructionType { get; set; }

        [JsonProperty("DwellingSquareFootage")]
        public string DwellingSquareFootage { get; set; }

        [JsonProperty("RoofShape")]
        public string RoofShape { get; set; }

        [JsonProperty("StormShutters")]
        public string StormShutters { get; set; }

        [JsonProperty("RoofUpdateType")]
        public string RoofUpdateType { get; set; }

        [JsonProperty("RoofUpdateYear")]
        public string RoofUpdateYear { get; set; }

        [JsonProperty("PlumbingUpdateType")]
        public string PlumbingUpdateType { get; set; }

        [JsonProperty("PlumbingUpdateYear")]
        public string PlumbingUpdateYear { get; set; }

        [JsonProperty("ElectricUpdateType")]
        public string ElectricUpdateType { get; set; }

        [JsonProperty("ElectricUpdateYear")]
        public string ElectricUpdateYear { get; set; }

        [JsonProperty("BuildingEffectivenessGradeType")]
        public string BuildingEffectivenessGradeType { get; set; }
    }

    public class LocationUnderwriting
    {
        [JsonProperty("NumUnitsInFireDivisions")]
        public string NumUnitsInFireDivisions { get; set; }

        [JsonProperty("DwellingUse")]
        public string DwellingUse { get; set; }

        [JsonProperty("InsuranceScoreEst")]
        public string InsuranceScoreEst { get; set; }

        [JsonProperty("NonWeatherClaims")]
        public string NonWeatherClaims { get; set; }

        [JsonProperty("RebuildCost")]
        public string RebuildCost { get; set; }

        [JsonProperty("CityLimitsType")]
        public string CityLimitsType { get; set; }

        [JsonProperty("County")]
        public string County { get; set; }

        [JsonProperty("DistanceToShore")]
        public string DistanceToShore { get; set; }

        [JsonProperty("DistanceToFireStation")]
        public string DistanceToFireStation { get; set; }

        [JsonProperty("DistanceToHydrant")]
        public string DistanceToHydrant { get; set; }

        [JsonProperty("FireDistrict")]
        public string FireDistrict { get; set; }

        [JsonProperty("ProtectionClassGradeCd")]
        public string ProtectionClassGradeCd { get; set; }

        [JsonProperty("TerritoryCd")]
        public string TerritoryCd { get; set; }

        [JsonProperty("WindPool")]
        public string WindPool { get; set; }
    }

    public class Coverage
    {
        [JsonProperty("CovCode")]
        public string CovCode { get; set; }

        [JsonProperty("CovLimit")]
        public string CovLimit { get; set; }
    }

    public class Credits
    {
        [JsonProperty("CreditList")]
        public List<Credit> CreditList { get; set; }

        [JsonProperty("WindMitigation")]
        public WindMitigation WindMitigation { get; set; }
    }

    /// <summary>
    /// OptionData1 travels with each credit code and its limit, and all three are strings.
    /// </summary>
    public class Credit
    {
        [JsonProperty("CrCode")]
        public string CrCode { get; set; }

        [JsonProperty("CrLimit")]
        public string CrLimit { get; set; }

        [JsonProperty("OptionData1")]
        public string OptionData1 { get; set; }
    }

    /// <summary>
    /// Asks for the agency codes of the user; each code comes back as a CodeResponse.
    /// </summary>
    public class CodeRequest
    {
        [JsonProperty("Username")]
        public string Username { get; set; }

        [JsonProperty("Password")]
        public string Password { get; set; }

        [JsonProperty("SecretKey")]
        public string SecretKey { get; set; }
    }

    /// <summary>
    /// Primary is kept as a string, so it must be compared as text rather than read as a bool.
    /// </summary>
    public class CodeResponse
    {
        [JsonProperty("Code")]
        public string Code { get; set; }

        [JsonProperty("Primary")]
        public string Primary { get; set; }

        /// <summary>
        /// Expects a top-level JSON array. A single object throws JsonSerializationException, and
        /// the text "null" yields null rather than an empty array.
        /// </summary>
        public static CodeResponse[] FromJson(string json) => JsonConvert.DeserializeObject<CodeResponse[]>(json);
    }

    /// <summary>
    /// Quote response: the policy number, company and term premium, the coverages and credits as
    /// quoted, and the carrier's messages.
    /// </summary>
    public class QuoteResponse
    {
        [JsonProperty("PolicyNumber")]
        public string PolicyNumber { get; set; }

        [JsonProperty("Company")]
        public string Company { get; set; }

        /// <summary>
        /// The term premium arrives as a string and must be parsed before any arithmetic.
        /// </summary>
        [JsonProperty("CurrentTermAmt")]
        public string CurrentTermAmt { get; set; }

        /// <summary>
        /// Response coverages use the names Code and Limit rather than the request's CovCode and
        /// CovLimit, hence the separate ResponseCoverage type.
        /// </summary>
        [JsonProperty("Coverage")]
        public List<ResponseCoverage> Coverage { get; set; }

        [JsonProperty("Credit")]
        public List<ResponseCredit> Credit { get; set; }

        [JsonProperty("Messages")]
        public List<ResponseMessage> Messages { get; set; }

        /// <summary>
        /// Properties missing from the JSON stay null, so Coverage, Credit or Messages may be null
        /// rather than empty.
        /// </summary>
        public static QuoteResponse FromJson(string json) => JsonConvert.DeserializeObject<QuoteResponse>(json);
    }

    public class ResponseCoverage
    {
        [JsonProperty("Code")]
        public string Code { get; set; }

        [JsonProperty("Limit")]
        public string Limit { get; set; }
    }

    /// <summary>
    /// Mirrors the request's CrCode but carries CrPremium in place of CrLimit and OptionData1.
    /// </summary>
    public class ResponseCredit
    {
        [JsonProperty("CrCode")]
        public string CrCode { get; set; }

        [JsonProperty("CrPremium")]
        public string CrPremium { get; set; }
    }

    /// <summary>
    /// Type and Detail are free strings; no set of message types is defined here.
    /// </summary>
    public class ResponseMessage
    {
        [JsonProperty("Type")]
        public string Type { get; set; }

        [JsonProperty("Detail")]
        public string Detail { get; set; }
    }
}
