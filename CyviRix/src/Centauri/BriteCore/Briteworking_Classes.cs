/*
 * Defines the data shapes for a JSON exchange and maps each one to snake_case or label-style keys
 * through Newtonsoft attributes. AuthResponse and ErrorResponse each parse their own payload with
 * a static FromJson, and each call stands alone with no shared state. QuoteInfo is a tree: named
 * insureds carry Address lists, and the quote also holds Location and Item lists. Each Item
 * carries a Questions value, which RatingInformationQuestions extends with keys written as
 * human-readable labels containing spaces.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CyviRix.Centauri.BriteCore
{
    /// <summary>
    /// Token reply; the C# names differ from the JSON keys, so BearerToken is filled from
    /// access_token only because of the attribute, and renaming the property leaves the wire key
    /// unchanged.
    /// </summary>
    public class AuthResponse
    {
        [JsonProperty("access_token")]
        public string BearerToken { get; set; }

        [JsonProperty("token_type")]
        public string TokenType { get; set; }

        /// <summary>
        /// Held as text, so a caller that needs a duration must parse it; Newtonsoft turns a
        /// numeric JSON value into its string form when reading into a string property.
        /// </summary>
        [JsonProperty("expires_in")]
        public string ExpiresIn { get; set; }

        /// <summary>
        /// Uses Newtonsoft's default settings, unlike ErrorResponse.FromJson, so metadata keys and
        /// date handling follow library defaults; the JSON literal null yields null, and malformed
        /// text throws a Newtonsoft exception.
        /// </summary>
        public static AuthResponse FromJson(string json) => JsonConvert.DeserializeObject<AuthResponse>(json);
    }
}

namespace CyviRix.Centauri.BriteCore
{
    /// <summary>
    /// Error envelope, where Success carries the flag and Messages the human-readable reasons.
    /// </summary>
    public class ErrorResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("messages")]
        public List<string> Messages { get; set; }

        /// <summary>
        /// MetadataPropertyHandling.Ignore makes keys such as $id or $type plain data rather than
        /// serializer instructions, and DateParseHandling.None keeps date-shaped text as strings; a
        /// missing messages key leaves Messages null, so check it before iterating.
        /// </summary>
        public static ErrorResponse FromJson(string json) => JsonConvert.DeserializeObject<ErrorResponse>(json, new JsonSerializerSettings 
        { 
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None
        });
    }
}

namespace CyviRix.Centauri.BriteCore
{
    /// <summary>
    /// Root of the quote payload; when a key is absent, the bool stays false and the lists stay
    /// null rather than empty.
    /// </summary>
    public class QuoteInfo
    {
        [JsonProperty("effective_date")]
        public string EffectiveDate { get; set; }

        [JsonProperty("line_name")]
        public string LineName { get; set; }

        [JsonProperty("policy_type_name")]
        public string PolicyTypeName { get; set; }

        [JsonProperty("agency_number")]
        public string AgencyNumber { get; set; }

        [JsonProperty("agent_id")]
        public string AgentId { get; set; }

        [JsonProperty("activated")]
        public bool Activated { get; set; }

        /// <summary>
        /// Declared as object lists, so Newtonsoft reads each element as a JToken (JObject, JArray
        /// or JValue) and writes whatever objects are placed in it unchanged; their shape is not
        /// checked here.
        /// </summary>
        [JsonProperty("underwriting_options")]
        public List<object> UnderwritingOptions { get; set; }

        [JsonProperty("underwriting_questions")]
        public List<object> UnderwritingQuestions { get; set; }

        [JsonProperty("named_insureds")]
        public List<NamedInsured> NamedInsureds { get; set; }

        [JsonProperty("locations")]
        public List<Location> Locations { get; set; }

        [JsonProperty("items")]
        public List<Item> Items { get; set; }
    }
    /// <summary>
    /// Each insured carries its own Address list, which unlike Location has a type key and no
    /// county-specify key.
    /// </summary>
    public class NamedInsured
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("dob")]
        public string Dob { get; set; }

        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("addresses")]
        public List<Address> Addresses { get; set; }

        [JsonProperty("retrieve_credit_report")]
        public bool RetrieveCreditReport { get; set; }

        /// <summary>
        /// An int, so an absent key leaves 0 and the value is always written when serialized.
        /// </summary>
        [JsonProperty("retrieve_credit_report_timeout")]
        public int RetrieveCreditReportTimeout { get; set; }
    }

    public class Phone
    {
        [JsonProperty("number")]
        public string Number { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }
    }

    /// <summary>
    /// Coordinates are kept as strings, so they pass through exactly as received, with no numeric
    /// reformatting or rounding.
    /// </summary>
    public class Location
    {
        [JsonProperty("address_line1")]
        public string AddressLine1 { get; set; }

        [JsonProperty("address_line2")]
        public string AddressLine2 { get; set; }

        [JsonProperty("address_city")]
        public string AddressCity { get; set; }

        [JsonProperty("address_state")]
        public string AddressState { get; set; }

        [JsonProperty("address_county")]
        public string AddressCounty { get; set; }

        [JsonProperty("address_county_specify")]
        public string AddressCountySpecify { get; set; }

        [JsonProperty("address_country")]
        public string AddressCountry { get; set; }

        [JsonProperty("address_zip")]
        public string AddressZip { get; set; }

        [JsonProperty("longitude")]
        public string Longitude { get; set; }

        [JsonProperty("latitude")]
        public string Latitude { get; set; }
    }

    public class Item
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Newtonsoft serializes the runtime type of a value, so assigning a
        /// RatingInformationQuestions here writes its label keys as well as the base ones.
        /// </summary>
        [JsonProperty("questions")]
        public Questions Questions { get; set; }

        [JsonProperty("sub_line")]
        public string SubLine { get; set; }

        [JsonProperty("deductible")]
        public string Deductible { get; set; }

        /// <summary>
        /// Nullable, so an absent or null limit stays null and stays distinct from a limit of 0;
        /// Deductible, by contrast, is free text.
        /// </summary>
        [JsonProperty("limit")]
        public int? Limit { get; set; }
    }

    public class Address
    {
        [JsonProperty("address_line1")]
        public string AddressLine1 { get; set; }

        [JsonProperty("address_line2")]
        public string AddressLine2 { get; set; }

        [JsonProperty("address_city")]
        public string AddressCity { get; set; }

        [JsonProperty("address_state")]
        public string AddressState { get; set; }

        [JsonProperty("address_county")]
        public string AddressCounty { get; set; }

        [JsonProperty("address_country")]
        public string AddressCountry { get; set; }

        [JsonProperty("address_zip")]
        public string AddressZip { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("longitude")]
        public string Longitude { get; set; }

        [JsonProperty("latitude")]
        public string Latitude { get; set; }
    }

    /// <summary>
    /// Keys are spaced labels rather than identifiers; serialization writes each one exactly as
    /// given, so a label's spelling and case must match what the other side expects.
    /// </summary>
    public class RatingInformationQuestions: Questions
    {
        [JsonProperty("Policy Form")]
        public string PolicyForm { get; set; }

        [JsonProperty("Construction Type")]
        public string ConstructionType { get; set; }

        [JsonProperty("Square Footage")]
        public string SquareFootage { get; set; }

        [JsonProperty("Zip Code")]
        public string ZipCode { get; set; }

        [JsonProperty("Protection Class")]
        public string ProtectionClass { get; set; }

        [JsonProperty("Building Code Effectiveness Grading")]
        public string BuildingCodeEffectivenessGrading { get; set; }

        [JsonProperty("Occupancy")]
        public string Occupancy { get; set; }

        [JsonProperty("Year of Construction")]
        public string YearOfConstruction { get; set; }

        [JsonProperty("Year Roof Installed")]
        public string YearRoofInstalled { get; set; }

        [JsonProperty("Exterior Wall Finish")]
        public string ExteriorWallFinish { get; set; }

        [JsonProperty("Roof Material")]
        public string RoofMaterial { get; set; }

        [JsonProperty("Roof Shape")]
        public string RoofShape { get; set; }

        [JsonProperty("Flood Zone")]
        public string FloodZone { get; set; }

        [JsonProperty("Structure Type")]
        public string StructureType { get; set; }

        [JsonProperty("Number of Stories")]
        public string NumberOfStories { get; set; }

        [JsonProperty("Foundation Type")]
        public string FoundationType { get; set; }

        [JsonProperty("Feet to Hydrant")]
        public string FeetToHydrant { get; set; }

        /// <summary>
        /// This key differs from the one above only in the case of "To"; on read Newtonsoft tries
        /// an exact match first, so "Feet to Hydrant" fills FeetToHydrant and "Feet To Hydrant"
        /// fills this property, while on write both keys are emitted.
        /// </summary>
        [JsonProperty("Feet To Hydrant")]
        public string FeetToHydrantDP3 { get; set; }

        [JsonProperty("Miles to Fire Station")]
        public string MilesToFireStation { get; set; }

        [JsonProperty("How Many Units Insured Under this Policy")]
        public string UnitsInsuredUnderThisPolicy { get; set; }

        [JsonProperty("Number of Units Between Firewalls")]
        public string NumberOfUnitsBetweenFirewalls { get; set; }
    }
}
