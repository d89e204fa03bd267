/*
 * Lists coverages by id, name, code and category. With no JsonProperty names, Json.NET matches
 * keys to property names, and FromJson expects a top-level JSON array.
 */
namespace CyviRix.QQ.Import
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public partial class CoverageDTO
    {
        public int CoverageID { get; set; }
        public string CoverageName { get; set; }
        public string InternalCode { get; set; }
        public string Category { get; set; }
    }

    public partial class CoverageDTO
    {
        public static List<CoverageDTO> FromJson(string json) => JsonConvert.DeserializeObject<List<CoverageDTO>>(json, Converter.Settings);
    }
}
