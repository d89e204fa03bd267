/*
 * Holds wind-mitigation inspection answers as plain strings. Newtonsoft.Json fills them from, or
 * writes them to, JSON keys named exactly like each property. No validation or conversion happens
 * here.
 */
using System.Net.Http;
using RestSharp;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.Web;

namespace CyviRix.FloridaFamily
{
    public class WindMitigation
    {
        /// <summary>
        /// Output uses this key exactly as spelled here, and incoming JSON must use that spelling
        /// for this property to be filled.
        /// </summary>
        [JsonProperty("WindMitigationInpectionReport")]
        public string WindMitigationInpectionReport { get; set; }

        [JsonProperty("BuildingCode")]
        public string BuildingCode { get; set; }

        [JsonProperty("RoofCovering")]
        public string RoofCovering { get; set; }

        [JsonProperty("RoofDeckAttachment")]
        public string RoofDeckAttachment { get; set; }

        [JsonProperty("RooftoWallAttachment")]
        public string RooftoWallAttachment { get; set; }

        [JsonProperty("RoofGeometry")]
        public string RoofGeometry { get; set; }

        [JsonProperty("SecondaryWaterResistance")]
        public string SecondaryWaterResistance { get; set; }

        [JsonProperty("OpeningProtection")]
        public string OpeningProtection { get; set; }
    }
}
