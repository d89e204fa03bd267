/*
 * Defines the request and reply shapes for a flood quote and the settings used to read and write
 * them. Request is a flat object with PascalCase JSON keys, while Response uses camelCase keys.
 * Both are built by static FromJson and written by the ToJson extension methods in Serialize. All
 * four of these calls pass the one Converter.Settings instance, so a change there alters both
 * directions for both types.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;

namespace CyviRix.Torrent
{
    #region ===[ Request ]=====================================================
    /// <summary>
    /// Dates such as CommunityFirmDate, PurchaseDate and DateOfConstruction are strings, so the
    /// caller supplies the exact text format.
    /// </summary>
    public class Request
    {
        /// <summary>
        /// Nullable with no null handling, so an unset value is written as null rather than 0.
        /// </summary>
        [JsonProperty("CommunityNumber")]
        public int? CommunityNumber { get; set; }

        [JsonProperty("FloodZone")]
        public string FloodZone { get; set; }

        [JsonProperty("CommunityFIRMDate")]
        public string CommunityFirmDate { get; set; }

        [JsonProperty("MapPanelNumber")]
        public string MapPanelNumber { get; set; }

        [JsonProperty("MapPanelSuffix")]
        public string MapPanelSuffix { get; set; }

        [JsonProperty("IsEmergencyProgram")]
        public bool? IsEmergencyProgram { get; set; }

        /// <summary>
        /// BuildingCoverage and ContentsCoverage are plain ints here and go out as 0 when unset;
        /// Response types the same keys as int? so a missing value stays null there.
        /// </summary>
        [JsonProperty("BuildingCoverage")]
        public int BuildingCoverage { get; set; }

        [JsonProperty("ContentsCoverage")]
        public int ContentsCoverage { get; set; }

        /// <summary>
        /// A long, unlike the int coverages, so values above int.MaxValue (2,147,483,647) still
        /// fit.
        /// </summary>
        [JsonProperty("ReplacementCost")]
        public long ReplacementCost { get; set; }

        [JsonProperty("PurchaseDate")]
        public string PurchaseDate { get; set; }

        [JsonProperty("DateOfConstruction")]
        public string DateOfConstruction { get; set; }

        [JsonProperty("BuildingUsage")]
        public int BuildingUsage { get; set; }

        [JsonProperty("IsRentalProperty")]
        public string IsRentalProperty { get; set; }

        [JsonProperty("FoundationType")]
        public string FoundationType { get; set; }

        [JsonProperty("StructureType")]
        public string StructureType { get; set; }

        [JsonProperty("InsuredType")]
        public string InsuredType { get; set; }

        [JsonProperty("BuildingArea")]
        public int BuildingArea { get; set; }

        [JsonProperty("ConstructionType")]
        public string ConstructionType { get; set; }

        [JsonProperty("IsBuildingInCourseOfConstruction")]
        public string IsBuildingInCourseOfConstruction { get; set; }

        [JsonProperty("BuildingHasOtherAdditions")]
        public string BuildingHasOtherAdditions { get; set; }

        [JsonProperty("DateOfConstructionType")]
        public string DateOfConstructionType { get; set; }

        /// <summary>
        /// Counts such as NumberOfFamilies and NumberOfStories are strings, not numbers, in this
        /// body.
        /// </summary>
        [JsonProperty("NumberOfFamilies")]
        public string NumberOfFamilies { get; set; }

        [JsonProperty("NumberOfStories")]
        public string NumberOfStories { get; set; }

        [JsonProperty("InsuredFirstName")]
        public string InsuredFirstName { get; set; }

        [JsonProperty("InsuredLastName")]
        public string InsuredLastName { get; set; }

        [JsonProperty("Insured2FirstName")]
        public string Insured2FirstName { get; set; }

        [JsonProperty("Insured2LastName")]
        public string Insured2LastName { get; set; }

        [JsonProperty("ContactPhoneNumber")]
        public string ContactPhoneNumber { get; set; }

        [JsonProperty("ContactEmailAddress")]
        public string ContactEmailAddress { get; set; }

        [JsonProperty("PropertyAddressLine1")]
        public string PropertyAddressLine1 { get; set; }

        [JsonProperty("PropertyAddressLine2")]
        public string PropertyAddressLine2 { get; set; }

        [JsonProperty("PropertyAddressCity")]
        public string PropertyAddressCity { get; set; }

        [JsonProperty("PropertyAddressState")]
        public string PropertyAddressState { get; set; }

        [JsonProperty("PropertyAddressPostalCode")]
        public string PropertyAddressPostalCode { get; set; }

        [JsonProperty("MailingAddressLine1")]
        public string MailingAddressLine1 { get; set; }

        [JsonProperty("MailingAddressLine2")]
        public string MailingAddressLine2 { get; set; }

        [JsonProperty("MailingAddressCity")]
        public string MailingAddressCity { get; set; }

        [JsonProperty("MailingAddressState")]
        public string MailingAddressState { get; set; }

        [JsonProperty("MailingAddressPostalCode")]
        public string MailingAddressPostalCode { get; set; }

        [JsonProperty("TrackingID")]
        public string TrackingId { get; set; }

        /// <summary>
        /// A double, so a value like 2.5 keeps its fraction; unset, it is written as 0.
        /// </summary>
        [JsonProperty("ElevationDifference")]
        public double ElevationDifference { get; set; }

        /// <summary>
        /// Deductible is text in both Request and Response.
        /// </summary>
        [JsonProperty("Deductible")]
        public string Deductible { get; set; }

        [JsonProperty("OtherPolicyNumber")]
        public string OtherPolicyNumber { get; set; }

        /// <summary>
        /// A body that is the JSON literal null returns null.
        /// </summary>
        public static Request FromJson(string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<Request>(json, Converter.Settings);
    }
    #endregion

    #region ===[ Response ]================================================================
    public class Response
    {
        [JsonProperty("estimatedPremium")]
        public double EstimatedPremium { get; set; }

        [JsonProperty("quoteID")]
        public double QuoteId { get; set; }

        [JsonProperty("requestTransactionID")]
        public int RequestTransactionId { get; set; }

        [JsonProperty("trackingNumber")]
        public string TrackingNumber { get; set; }

        /// <summary>
        /// The JSON string is converted to a Uri while reading.
        /// </summary>
        [JsonProperty("quoteUrl")]
        public Uri QuoteUrl { get; set; }

        [JsonProperty("floodZone")]
        public string FloodZone { get; set; }

        [JsonProperty("ratingMethod")]
        public string RatingMethod { get; set; }

        [JsonProperty("buildingCoverage")]
        public int? BuildingCoverage { get; set; }

        [JsonProperty("contentsCoverage")]
        public int? ContentsCoverage { get; set; }

        [JsonProperty("deductible")]
        public string Deductible { get; set; }

        [JsonProperty("requestMethod")]
        public string RequestMethod { get; set; }

        [JsonProperty("requestUrl")]
        public string RequestUrl { get; set; }

        /// <summary>
        /// A plain string, so an echoed body stays raw text and is not parsed into Request.
        /// </summary>
        [JsonProperty("requestBody")]
        public string RequestBody { get; set; }

        /// <summary>
        /// With DateParseHandling.None the reader hands over a string, and the serializer parses it
        /// into DateTimeOffset because this property asks for that type.
        /// </summary>
        [JsonProperty("utcTimeOfRequest")]
        public DateTimeOffset UtcTimeOfRequest { get; set; }

        [JsonProperty("errors")]
        public string[] Errors { get; set; }

        public static Response FromJson(string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(json, Converter.Settings);
    }
    #endregion

    public static class Serialize
    {
        /// <summary>
        /// Extension methods, so callers write request.ToJson(); both use the same settings as
        /// FromJson, which keeps a read followed by a write consistent.
        /// </summary>
        public static string ToJson(this Request self) => Newtonsoft.Json.JsonConvert.SerializeObject(self, Converter.Settings);
        public static string ToJson(this Response self) => Newtonsoft.Json.JsonConvert.SerializeObject(self, Converter.Settings);
    }

    internal static class Converter
    {
        /// <summary>
        /// MetadataPropertyHandling.Ignore makes keys like $type or $id ordinary data, and
        /// DateParseHandling.None keeps date-looking strings such as PurchaseDate as strings; the
        /// object is shared, so changing it at runtime affects every read and write.
        /// </summary>
        public static readonly Newtonsoft.Json.JsonSerializerSettings Settings = new Newtonsoft.Json.JsonSerializerSettings
        {
            MetadataPropertyHandling = Newtonsoft.Json.MetadataPropertyHandling.Ignore,
            DateParseHandling = Newtonsoft.Json.DateParseHandling.None,
        };
    }
}
