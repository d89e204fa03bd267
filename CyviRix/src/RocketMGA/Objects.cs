/*
 * Defines the Newtonsoft.Json shapes for a quote exchange. A QuoteRequest wraps an agent id and
 * the AddressDetails being quoted. A QuoteResponse carries a status, a code and a message, plus
 * either QuoteData or an Error. A TokenResponse wraps TokenData. Every FromJson and ToJson here
 * passes the one Converter.Settings instance, so reading and writing share the same date, metadata
 * and null rules. Each type is partial, with its properties in one part and its static helpers in
 * another.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace CyviRix.RocketMGA
{
    public partial class QuoteRequest
    {
        /// <summary>
        /// Because nulls are ignored on write, a null AgentId is dropped from the JSON entirely
        /// rather than sent as "agent_id": null.
        /// </summary>
        [JsonProperty("agent_id")]
        public string AgentId { get; set; }

        /// <summary>
        /// A null AddressDetails removes the whole "address_details" key from the output, not just
        /// its fields.
        /// </summary>
        [JsonProperty("address_details")]
        public AddressDetails AddressDetails { get; set; }
    }

    public partial class QuoteRequest
    {
        /// <summary>
        /// Uses the shared Converter settings, so dates stay plain strings and a "$id" or "$type"
        /// key in the JSON is read as ordinary data rather than as metadata.
        /// </summary>
        public static QuoteRequest FromJson(string json) => JsonConvert.DeserializeObject<QuoteRequest>(json, Converter.Settings);
    }

    /// <summary>
    /// The property, the insured and the limits asked for; null values are left out of the JSON.
    /// </summary>
    public partial class AddressDetails
    {
        [JsonProperty("address1")]
        public string Address1 { get; set; }

        [JsonProperty("address2")]
        public string Address2 { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("zip")]
        public string Zip { get; set; }

        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("foundation_type")]
        public string FoundationType { get; set; }

        [JsonProperty("construction_type")]
        public string ConstructionType { get; set; }

        [JsonProperty("occupancy_type")]
        public string OccupancyType { get; set; }

        [JsonProperty("building_use")]
        public string BuildingUse { get; set; }

        /// <summary>
        /// The numeric fields here are int? so an unset value stays out of the request; QuoteData
        /// uses plain int, where a missing key reads back as 0.
        /// </summary>
        [JsonProperty("year_built")]
        public int? YearBuilt { get; set; }

        [JsonProperty("sqft")]
        public int? Sqft { get; set; }

        [JsonProperty("num_of_stories")]
        public int? NumOfStories { get; set; }

        [JsonProperty("flood_zone")]
        public string FloodZone { get; set; }

        [JsonProperty("stairs_leading_to_front_door")]
        public string StairsLeadingToFrontDoor { get; set; }

        [JsonProperty("stilts_pilings")]
        public string StiltsPilings { get; set; }

        [JsonProperty("garage_finished")]
        public string GarageFinished { get; set; }

        [JsonProperty("basement_type")]
        public string BasementType { get; set; }

        [JsonProperty("basement_finished")]
        public string BasementFinished { get; set; }

        /// <summary>
        /// Sent exactly as the caller formats it; nothing here parses or checks it, and
        /// DateParseHandling.None keeps it a string on read.
        /// </summary>
        [JsonProperty("effective_date")]
        public string EffectiveDate { get; set; }

        /// <summary>
        /// The request writes the contents limit under "contents", but QuoteData reads it from
        /// "contents_limit", so the two sides use different keys for it.
        /// </summary>
        [JsonProperty("building_limit")]
        public int? BuildingLimit { get; set; }

        [JsonProperty("contents")]
        public int? Contents { get; set; }

        [JsonProperty("deductible")]
        public int? Deductible { get; set; }

        [JsonProperty("other_structure")]
        public int? OtherStructure { get; set; }

        [JsonProperty("loss_of_use")]
        public int? LossOfUse { get; set; }
    }

    public partial class QuoteResponse
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// Plain int: a missing "code" leaves 0, and a number outside int range makes
        /// deserialization fail.
        /// </summary>
        [JsonProperty("code")]
        public int Code { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("data")]
        public QuoteData Data { get; set; }

        /// <summary>
        /// Filled from "error_obj" when the service rejects a request; Data may then be null, so
        /// callers should check Status or Error before reading Data.
        /// </summary>
        [JsonProperty("error_obj")]
        public Error Error { get; set; }

    }

    public partial class QuoteResponse
    {
        /// <summary>
        /// The input "null" yields a null QuoteResponse rather than an exception, so a caller may
        /// get null back from a readable body.
        /// </summary>
        public static QuoteResponse FromJson(string json) => JsonConvert.DeserializeObject<QuoteResponse>(json, Converter.Settings);
    }

    public partial class QuoteData
    {
        [JsonProperty("is_new_application")]
        public bool IsNewApplication { get; set; }

        [JsonProperty("application_id")]
        public string ApplicationId { get; set; }

        [JsonProperty("application_status")]
        public string ApplicationStatus { get; set; }

        [JsonProperty("zip")]
        public string Zip { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        /// <summary>
        /// Non-nullable, unlike AddressDetails.Sqft: a missing key gives 0, while an explicit JSON
        /// null cannot be stored in an int and makes Newtonsoft throw.
        /// </summary>
        [JsonProperty("sqft")]
        public int Sqft { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("county")]
        public string County { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("address1")]
        public string Address1 { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("deductible")]
        public int Deductible { get; set; }

        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("owned_type")]
        public string OwnedType { get; set; }

        [JsonProperty("year_built")]
        public int YearBuilt { get; set; }

        [JsonProperty("building_use")]
        public string BuildingUse { get; set; }

        /// <summary>
        /// Kept as the raw string from the service, because the shared settings turn off date
        /// parsing.
        /// </summary>
        [JsonProperty("date_of_birth")]
        public string DateOfBirth { get; set; }

        [JsonProperty("building_limit")]
        public int BuildingLimit { get; set; }

        [JsonProperty("contents_limit")]
        public int ContentsLimit { get; set; }

        [JsonProperty("effective_date")]
        public string EffectiveDate { get; set; }

        [JsonProperty("num_of_stories")]
        public int NumOfStories { get; set; }

        [JsonProperty("occupancy_type")]
        public string OccupancyType { get; set; }

        [JsonProperty("foundation_type")]
        public string FoundationType { get; set; }

        [JsonProperty("application_type")]
        public string ApplicationType { get; set; }

        [JsonProperty("construction_type")]
        public string ConstructionType { get; set; }
    }

    
    public partial class Error
    {
        /// <summary>
        /// The C# name differs from the "errors" key. Messages is null when the key is absent, so
        /// check it before iterating.
        /// </summary>
        [JsonProperty("errors")]
        public List<string> Messages { get; set; }

        /// <summary>
        /// On a rejection, this holds the application the service already has on file, so the
        /// caller can see what it clashed with.
        /// </summary>
        [JsonProperty("application")]
        public QuoteData PriorApplication { get; set; }
    }

    public partial class TokenResponse
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// Declared as long while QuoteResponse.Code is int; a code above int range would still
        /// parse here but would fail there.
        /// </summary>
        [JsonProperty("code")]
        public long Code { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// Mapped from "data", the same key QuoteResponse.Data uses, but read here as a TokenData.
        /// </summary>
        [JsonProperty("data")]
        public TokenData TokenData { get; set; }
    }

    public partial class TokenResponse
    {
        /// <summary>
        /// Shares Converter.Settings with the other readers, so a "$type" key in the token reply is
        /// treated as data and creates no other type.
        /// </summary>
        public static TokenResponse FromJson(string json) => JsonConvert.DeserializeObject<TokenResponse>(json, Converter.Settings);
    }

    public partial class TokenData
    {
        [JsonProperty("token")]
        public string Token { get; set; }
          
        /// <summary>
        /// Null when "desc" is missing or null in the reply; an empty JSON array gives an empty
        /// list instead.
        /// </summary>
        [JsonProperty("desc")]
        public List<string> Desc { get; set; }
    }

    /// <summary>
    /// With NullValueHandling.Ignore in the settings, unset string or object properties are left
    /// out of the JSON rather than sent as null; value types such as int and bool are always
    /// written.
    /// </summary>
    public static class Serialize
    {
        /// <summary>
        /// Status, Message and TokenData drop out when null, but Code is a long and is always
        /// written, as 0 if never set.
        /// </summary>
        public static string ToJson(this TokenResponse self) => JsonConvert.SerializeObject(self, Converter.Settings);
        public static string ToJson(this QuoteRequest self) => JsonConvert.SerializeObject(self, Converter.Settings);
    }
    /// <summary>
    /// Internal, so only code in this assembly can reach these settings.
    /// </summary>
    internal static class Converter
    {
        /// <summary>
        /// Static readonly fixes only the reference. The object stays mutable, so changing any
        /// property here changes every FromJson and ToJson call at once.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
        };
    }
}
