/*
 * Describes homeowners location records as JSON-bound classes: a location carries its underwriting
 * blocks and lists of coverages and deductibles, so one HomeownersLocationDTO.FromJson call over
 * an array fills the whole tree in one pass. The coverage and deductible classes also have their
 * own FromJson for arrays parsed on their own, all using the shared Converter.Settings.
 */
namespace CyviRix.QQ.Import
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    public class HomeownersLocationDTO
    {
        [JsonProperty("PolicyDetailsID")]
        public int PolicyDetailsId { get; set; }

        [JsonProperty("LocationID")]
        public int LocationId { get; set; }

        [JsonProperty("LocationNumber")]
        public string LocationNumber { get; set; }

        [JsonProperty("Street")]
        public string Street { get; set; }

        [JsonProperty("City")]
        public string City { get; set; }

        [JsonProperty("County")]
        public string County { get; set; }

        [JsonProperty("State")]
        public string State { get; set; }

        [JsonProperty("Zip")]
        public string Zip { get; set; }

        [JsonProperty("HOFormCode")]
        public string HoFormCode { get; set; }

        [JsonProperty("PolicyDetailsHomeUnderwriting1")]
        public PolicyDetailsHomeUnderwriting1DTO PolicyDetailsHomeUnderwriting1DTO { get; set; }

        [JsonProperty("PolicyDetailsHomeUnderwriting2")]
        public PolicyDetailsHomeUnderwriting2DTO PolicyDetailsHomeUnderwriting2DTO { get; set; }

        /// <summary>
        /// The JSON key is plural while the property name is singular; binding follows the
        /// attribute.
        /// </summary>
        [JsonProperty("PolicyDetailsHomeCoverages")]
        public List<PolicyDetailsHomeCoverageDTO> PolicyDetailsHomeCoverageDTO { get; set; }

        [JsonProperty("PolicyDetailsHomeCoverageDeductibles")]
        public List<PolicyDetailsHomeCoverageDeductibleDTO> PolicyDetailsHomeCoverageDeductibleDTO { get; set; }

        public static List<HomeownersLocationDTO> FromJson(string json) => JsonConvert.DeserializeObject<List<HomeownersLocationDTO>>(json, CyviRix.QQ.Import.Converter.Settings);
    }

    public partial class PolicyDetailsHomeCoverageDeductibleDTO
    {
        [JsonProperty("LocationCoverageDeductibleID")]
        public int LocationCoverageDeductibleId { get; set; }

        [JsonProperty("LocationID")]
        public int LocationId { get; set; }

        /// <summary>
        /// Binds to the JSON key spelled "Deductibble"; changing the attribute text would stop this
        /// value from loading.
        /// </summary>
        [JsonProperty("Deductibble")]
        public string Deductible { get; set; }

        /// <summary>
        /// A real bool, unlike the string AmountIsPercent on PolicyAgencyFeesDataDTO; a JSON null
        /// here throws.
        /// </summary>
        [JsonProperty("AmountIsPercent")]
        public bool AmountIsPercent { get; set; }

        /// <summary>
        /// decimal, so an amount such as 2.5 is kept exactly.
        /// </summary>
        [JsonProperty("Amount")]
        public decimal Amount { get; set; }

        [JsonProperty("Type")]
        public string Type { get; set; }

        [JsonProperty("Notes")]
        public string Notes { get; set; }

        /// <summary>
        /// Parses an array of deductible rows on its own, outside any location.
        /// </summary>
        public static List<PolicyDetailsHomeCoverageDeductibleDTO> FromJson(string json) => JsonConvert.DeserializeObject<List<PolicyDetailsHomeCoverageDeductibleDTO>>(json, CyviRix.QQ.Import.Converter.Settings);
    }

    public partial class PolicyDetailsHomeCoverageDTO
    {
        [JsonProperty("LocationCoverageID")]
        public int LocationCoverageId { get; set; }

        [JsonProperty("CoverageID")]
        public int CoverageID { get; set; }

        [JsonProperty("CovLimDed")]
        public string CovLimDed { get; set; }

        [JsonProperty("LocationID")]
        public int LocationID { get; set; }

        /// <summary>
        /// The nested CoverageDTO is built in the same deserialization call as its row.
        /// </summary>
        [JsonProperty("Coverage")]
        public CoverageDTO Coverage { get; set; }

        public static List<PolicyDetailsHomeCoverageDTO> FromJson(string json) => JsonConvert.DeserializeObject<List<PolicyDetailsHomeCoverageDTO>>(json, CyviRix.QQ.Import.Converter.Settings);
    }
}
