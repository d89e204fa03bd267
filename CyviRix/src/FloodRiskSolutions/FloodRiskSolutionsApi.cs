namespace FloodRiskSolutions
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Request body for the carrier quote endpoint. The JsonProperty names fix the wire keys, so
    /// renaming a C# property does not change what is sent.
    /// </summary>
    public class FRSQuoteRequest
    {
        [JsonProperty("InsuredName")]
        public string InsuredName { get; set; }

        [JsonProperty("EffectiveDate")]
        public string EffectiveDate { get; set; }

        [JsonProperty("PropertyAddress")]
        public string PropertyAddress { get; set; }

        [JsonProperty("PropertyCity")]
        public string PropertyCity { get; set; }

        [JsonProperty("PropertyState")]
        public string PropertyState { get; set; }

        /// <summary>
        /// Declared as long, so the ZIP is serialized as a JSON number, not a string.
        /// </summary>
        [JsonProperty("PropertyZip")]
        public long PropertyZip { get; set; }

        [JsonProperty("RiskType")]
        public string RiskType { get; set; }

        [JsonProperty("BuildingUse")]
        public string BuildingUse { get; set; }

        [JsonProperty("YearBuilt")]
        public long YearBuilt { get; set; }

        [JsonProperty("SquareFootage")]
        public long SquareFootage { get; set; }

        [JsonProperty("NumberOfFloors")]
        public long NumberOfFloors { get; set; }

        [JsonProperty("ConstructionType")]
        public string ConstructionType { get; set; }

        [JsonProperty("FoundationType")]
        public string FoundationType { get; set; }

        [JsonProperty("FinishedBasement")]
        public bool FinishedBasement { get; set; }

        [JsonProperty("PriorLosses")]
        public bool PriorLosses { get; set; }

        [JsonProperty("BuiltOverWater")]
        public bool BuiltOverWater { get; set; }

        [JsonProperty("BuildingReplacementCost")]
        public long BuildingReplacementCost { get; set; }

        [JsonProperty("BuildingLimit")]
        public long BuildingLimit { get; set; }

        [JsonProperty("BuildingDeductible")]
        public long BuildingDeductible { get; set; }

        [JsonProperty("ContentsReplacementCost")]
        public long ContentsReplacementCost { get; set; }

        [JsonProperty("ContentsLimit")]
        public long ContentsLimit { get; set; }

        [JsonProperty("ContentsDeductible")]
        public long ContentsDeductible { get; set; }

        [JsonProperty("AdditionalLivingExpense")]
        public long AdditionalLivingExpense { get; set; }

        /// <summary>
        /// Uses the shared Converter.Settings so reading and writing follow the same rules.
        /// </summary>
        public static FRSQuoteRequest FromJson(string json) => JsonConvert.DeserializeObject<FRSQuoteRequest>(json, Converter.Settings);
    }

    public static class QuoteRequestExtension
    {
        public static string ToJson(this FRSQuoteRequest self) => JsonConvert.SerializeObject(self, FloodRiskSolutions.Converter.Settings);
    }

    /// <summary>
    /// Carrier reply. Request echoes back what the carrier priced, and the service saves its
    /// limits, deductible and effective date from this echo.
    /// </summary>
    public class FRSQuoteResponse
    {
        [JsonProperty("Success")]
        public bool Success { get; set; }

        [JsonProperty("Message")]
        public string Message { get; set; }

        [JsonProperty("Request")]
        public FRSQuoteRequest Request { get; set; }

        /// <summary>
        /// The service reads only the first option.
        /// </summary>
        [JsonProperty("Options")]
        public FRSOption[] Options { get; set; }

        [JsonProperty("ReferenceNumber")]
        public string ReferenceNumber { get; set; }

        [JsonProperty("QuoteLink")]
        public Uri QuoteLink { get; set; }

        public static FRSQuoteResponse FromJson(string json) => JsonConvert.DeserializeObject<FRSQuoteResponse>(json, FloodRiskSolutions.Converter.Settings);
    }

    public class FRSOption
    {
        [JsonProperty("Type")]
        public string Type { get; set; }

        [JsonProperty("Premium")]
        public double Premium { get; set; }

        [JsonProperty("SurplusLinesTaxes")]
        public double SurplusLinesTaxes { get; set; }

        [JsonProperty("FilingFee")]
        public long FilingFee { get; set; }

        [JsonProperty("PolicyFee")]
        public long PolicyFee { get; set; }

        [JsonProperty("StampingFee")]
        public double StampingFee { get; set; }

        [JsonProperty("TotalPremium")]
        public double TotalPremium { get; set; }
    }

    /// <summary>
    /// Serializes the response with the same settings used to read it.
    /// </summary>
    public static class Serialize
    {
        public static string ToJson(this FRSQuoteResponse self) => JsonConvert.SerializeObject(self, FloodRiskSolutions.Converter.Settings);
    }

    internal static class Converter
    {
        /// <summary>
        /// Ignore makes "$id", "$type" and similar keys plain properties rather than serializer
        /// metadata. DateParseHandling.None keeps date-looking strings such as EffectiveDate as raw
        /// strings instead of converting them to DateTime.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None
        };
    }
}
