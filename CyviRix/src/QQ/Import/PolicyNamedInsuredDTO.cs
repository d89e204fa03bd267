/*
 * Maps named-insured rows from JSON, each tied to a quote by PolicyQuoteID and ordered by
 * ListOrder. FromJson reads a top-level JSON array of these rows into a list using
 * Converter.Settings.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CyviRix.QQ.Import
{
    public class PolicyNamedInsuredDTO
    {
        [JsonProperty("PolicyNamedInsuredID")]
        public int PolicyNamedInsuredID { get; set; }

        [JsonProperty("PolicyQuoteID")]
        public int PolicyQuoteID { get; set; }

        [JsonProperty("NamedInsured")]
        public string NamedInsured { get; set; }

        /// <summary>
        /// ListOrder is a byte, so it holds 0 to 255; a source value such as 300 cannot fit and
        /// makes deserialization fail.
        /// </summary>
        [JsonProperty("ListOrder")]
        public byte ListOrder { get; set; }

        [JsonProperty("CompanyId")]
        public string CompanyId { get; set; }

        [JsonProperty("AgencyId")]
        public string AgencyId { get; set; }

        [JsonProperty("LegalEntityCode")]
        public string LegalEntityCode { get; set; }

        [JsonProperty("NoOfMemberAndManagers")]
        public int NoOfMemberAndManagers { get; set; }

        [JsonProperty("TaxCode")]
        public string TaxCode { get; set; }

        [JsonProperty("EducationLevelId")]
        public int EducationLevelId { get; set; }

        [JsonProperty("CountryId")]
        public string CountryId { get; set; }

        public static List<PolicyNamedInsuredDTO> FromJson(string json) => JsonConvert.DeserializeObject<List<PolicyNamedInsuredDTO>>(json, CyviRix.QQ.Import.Converter.Settings);
    }
}
